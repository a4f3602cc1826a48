using UnityEngine;

/// <summary>
/// Confirm button for the drag puzzle; passes only when chk_drag_answer reports a clear.
/// </summary>
public class my_btn_drag5_ok : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void click_open ()
	{
		chk_drag_answer x = GameObject.Find("chk_answer").GetComponent<chk_drag_answer>();
		my_game_scene_data y = GameObject.Find("my_game_scene_data").GetComponent<my_game_scene_data>();
		
		if (x.chk_clear())
		{
			Debug.Log("ok");
			// On success the flag is saved and the scene returns to SubScene; on failure nothing
			// changes.
			y.do_ok_sub_scene();
		}
		else
		{
			Debug.Log("ng");
		}
	}
}
