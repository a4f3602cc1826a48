/*
 * Main-view pager over three horizontal pages, angles -1, 0 and 1. Start clears the saved previous
 * sub index and restores the saved angle. Every move saves the angle, slides obj_st to x = -640 ×
 * angle (tweened by iTween on clicks, set directly at Start) and dims the arrow that would go past
 * the end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class myST : MonoBehaviour
{
	public GameObject obj_st;
	public GameObject obj_myUIBASE;
	public Button btnL;
	public Button btnR;
	
	public GameObject obj_pos_LR;
	
	private int now_angle_idx;


	void Start()
	{
		obj_myUIBASE.SetActive(true);
		
		mydataesc.saveData_prev_sub_idx(0);
		
		now_angle_idx = mydataesc.retData_angle();
		chg_angle(0, 0);
		
		if (myDEFINE.typ_st == 0)
		{
			obj_pos_LR.SetActive(true);
		}
		else
		{
			obj_pos_LR.SetActive(false);
		}
	}
	
	
	
	void Update()
	{
	
	}
	
	/// <summary>
	/// Disabling the Button component stops clicks; the grey, half-transparent tint only marks that
	/// visually.
	/// </summary>
	private void chg_btn_enable(Button btn, bool flg)
	{
		btn.enabled = flg;
		
		if (flg)
		{
			btn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		}
		else
		{
			btn.GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 0.5f);
		}
	}
	
	private void chg_angle (int typ, int typ_move)
	{
		chg_btn_enable(btnL, true);
		chg_btn_enable(btnR, true);
		
		now_angle_idx += typ;
		mydataesc.saveData_angle(now_angle_idx);
		
		if (now_angle_idx == 1)
		{
			chg_btn_enable(btnR, false);
		}
		
		if (now_angle_idx == -1)
		{
			chg_btn_enable(btnL, false);
		}
		
		// For example, angle 1 gives x = -640 and angle -1 gives x = 640.
		float tgt_pos_x = 640 * now_angle_idx * -1;
		
		if (typ_move == 1)
		{
			Hashtable args = new Hashtable(){
			{ "x", tgt_pos_x},
			{ "time", 0.75f},
			{ "delay", 0f},
			{ "islocal", true},
			{ "oncompletetarget", this.gameObject},
			}
			;
			iTween.MoveTo(obj_st, args);			
		}
		else
		{
			obj_st.transform.localPosition = new Vector2(tgt_pos_x, obj_st.transform.localPosition.y);
		}
	}
	
	public void click_move_page (int typ)
	{
		chg_angle (typ, 1);
	}
}
