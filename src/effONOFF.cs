/*
 * Switches between obj_pos_on and obj_pos_off. With case_flg_idx 0 the state lives only in
 * stt_now_onoff and do_action flips it. Otherwise do_action shows the side that matches the saved
 * flag, and the ok and ng paths write that flag.
 */
using UnityEngine;

public class effONOFF : MonoBehaviour
{
	public int case_flg_idx;
	
	public GameObject obj_pos_on;
	public GameObject obj_pos_off;
	
	private int stt_now_onoff;
	private int stt;
	
	private mysounds cl_mysounds;
	
	public bool flg_autorun = true;

	void Start()
	{
		// A zero index or disabled autorun starts in the off state without touching storage.
		if (case_flg_idx == 0 || !flg_autorun)
		{
			do_action_not_save();
		}
		else
		{
			do_action();
		}
		
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		
		stt = 1;
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action_ok ()
	{
		Debug.Log("ONOFF ON");
		if (case_flg_idx != 0)
		{
			mydataesc.saveData_flg_on_idx(case_flg_idx);
		}
		
		obj_pos_on.SetActive(true);
		Debug.Log("ONOFF WHY");
		obj_pos_off.SetActive(false);
		
		stt_now_onoff = 1;
		
		// stt stays 0 until the end of Start, which runs before cl_mysounds is found, so switching
		// on during Start makes no sound.
		if (stt != 0)
		{
			cl_mysounds.sound_zoom();
		}
	}
	
	public void do_action_ng ()
	{
		if (case_flg_idx != 0)
		{
			mydataesc.saveData_flg_off_idx(case_flg_idx);
		}
		
		
		do_action_not_save();
	}
	
	private void do_action_not_save ()
	{
		obj_pos_on.SetActive(false);
		obj_pos_off.SetActive(true);
		
		stt_now_onoff = 0;
	}
	
	public void do_action ()
	{
		if (case_flg_idx == 0)
		{
			if (stt_now_onoff == 0)
			{
				do_action_ok();
			}
			else
			{
				do_action_ng();
			}
		}
		else
		{
			int now_flg = mydataesc.retData_flg(case_flg_idx);
			
			if (now_flg == 1)
			{
				do_action_ok();
			}
			else
			{
				do_action_ng();
			}
		}
	}

}
