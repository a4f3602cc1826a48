/*
 * Open button for a drag puzzle: asks chk_answer's chk_drag_answer whether the puzzle is solved
 * and, if so, has my_game_scene_data mark the case cleared and return to SubScene.
 */
using UnityEngine;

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
		chk_drag_answer cl_chk_answer = GameObject.Find("chk_answer").GetComponent<chk_drag_answer>();
		my_game_scene_data cl_scene_data = GameObject.Find("my_game_scene_data").GetComponent<my_game_scene_data>();
		
		if (cl_chk_answer.chk_clear())
		{
			Debug.Log("ok");
			cl_scene_data.do_ok_sub_scene();
		}
		else
		{
			Debug.Log("ng");
		}
	}
}
