/*
 * ok stores tgt_idx as the current sub index and loads SubScene; ng puts a fixed error message
 * into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class myINPUTERROR : MonoBehaviour
{
	public int tgt_idx;

	void Start()
	{
		
	}
	
	void Update()
	{
	
	}
	
	public void do_action_ok()
	{
		mydataesc.saveData_now_sub_idx(tgt_idx);
		
		Application.LoadLevel("SubScene");
	}
	
	public void do_action_ng()
	{
		gameObject.GetComponent<Text>().text = "パスワードが違います";
	}
}
