/*
 * Shows obj_pos_on when the saved flag case_flg_idx equals 1 and obj_pos_off for any other value,
 * both at Start and whenever do_action is called.
 */
using UnityEngine;

public class myFLG_ONOFF_s : MonoBehaviour
{
	public int case_flg_idx;
	
	public GameObject obj_pos_on;
	public GameObject obj_pos_off;
	
	void Start()
	{
		do_action();
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action ()
	{
		int tgt_flg = mydataesc.retData_flg(case_flg_idx);
		
		if (tgt_flg == 1)
		{
			obj_pos_on.SetActive(true);
			obj_pos_off.SetActive(false);
		}
		else
		{
			obj_pos_on.SetActive(false);
			obj_pos_off.SetActive(true);
		}
	}
}
