using UnityEngine;

/// <summary>
/// Sends one message name to each target; every target needs a receiver or Unity logs an error.
/// </summary>
public class obj_action_hub : MonoBehaviour
{
	public GameObject[] tgt_obj_s;
	
	public string str_do_action_name = "do_action";
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action()
	{
		foreach (GameObject tmp_obj in tgt_obj_s)
		{
			tmp_obj.SendMessage(str_do_action_name);
		}
	}
}
