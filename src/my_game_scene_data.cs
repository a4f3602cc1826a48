/*
 * Per-game-scene settings. Start lets the puzzle proceed when no item is required (ok_item_idx 0)
 * or the selected item is ok_item_idx and owned. Otherwise it hides obj_err_hide and tells
 * myGAMESCENE to show its error. Solving sets case_flg_idx, and both exits return to SubScene at
 * back_sub_scene_idx.
 */
using UnityEngine;

public class my_game_scene_data : MonoBehaviour
{


	public int back_sub_scene_idx;
	public int case_flg_idx;
	public int ok_item_idx;
	public GameObject obj_err_hide;
	
	private mysounds cl_mysounds;
	
	// Use this for initialization
	void Start()
	{
		int now_item = mydataesc.retData_now_item_idx();
		int now_item_get = mydataesc.retData_item_get(now_item);
		
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		
		if (ok_item_idx == 0 || (now_item != 0 && now_item == ok_item_idx && now_item_get == 1))
		{
			obj_err_hide.SetActive(true);
		}
		else
		{
			obj_err_hide.SetActive(false);
			GameObject.Find("myGAMESCENE").SendMessage("do_show_err");
		}
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_ok_sub_scene ()
	{
		
		cl_mysounds.sound_seikai();
		
		mydataesc.saveData_flg_on_idx(case_flg_idx);
		do_sub_scene ();
	}
	
	public void do_sub_scene ()
	{
		mydataesc.saveData_now_sub_idx(back_sub_scene_idx);
		Application.LoadLevel ("SubScene");
	}
}
