/*
 * Input-lock popup: each do_put_N button cycles one text field through str_select_s, and click_ok
 * checks every field's current choice against str_answer_s in order. A mismatch only logs, and
 * do_action opens the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class mySUBTYP_INP : MonoBehaviour
{
	public GameObject objEFF;
	
	public Text[] txt_s;
	private int[] now_txt_idx_s;
	public string[] str_select_s;
	public string[] str_answer_s;
	
	public int case_flg_idx;
	
	public GameObject tgtOBJ;
	
	public string str_action = "do_action";
	
	private mysounds cl_mysounds;
	
	
	void Start()
	{
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		
		show_EFF(false);
		
		// Every field starts at choice 0, that is str_select_s[0], whatever its Text shows at
		// first.
		now_txt_idx_s = new int[txt_s.Length];
	}
	
	void Update()
	{
	
	}
	
	private void show_EFF (bool flg)
	{
		objEFF.SetActive(flg);
	}
	
	public void do_action ()
	{
		show_EFF(true);
	}
	
	public void click_close ()
	{
		show_EFF(false);
	}
	
	private void do_put_XX (int tgt_idx)
	{
		int tgt_after_idx = now_txt_idx_s[tgt_idx];
		tgt_after_idx ++;
		
		// Wraps to 0; with four choices, index 3 steps back to 0.
		if (str_select_s.Length <= tgt_after_idx)
		{
			tgt_after_idx = 0;
		}
		
		txt_s[tgt_idx].text = str_select_s[tgt_after_idx];
		now_txt_idx_s[tgt_idx] = tgt_after_idx;
	}
	
	public void do_put_1 ()
	{
		do_put_XX (0);
	}
	
	public void do_put_2 ()
	{
		do_put_XX (1);
	}
	
	public void do_put_3 ()
	{
		do_put_XX (2);
	}
	
	public void do_put_4 ()
	{
		do_put_XX (3);
	}
	
	public void click_ok ()
	{
		bool chk_answer = true;
		int str_idx = 0;
		
		foreach (int t_idx in now_txt_idx_s)
		{
			string tgt_str = str_select_s[t_idx];
			// Compares strings, not indices, so identical strings in str_select_s count as the
			// same answer.
			if (str_answer_s[str_idx] == tgt_str)
			{
				str_idx ++;
			}
			else
			{
				chk_answer = false;
				break;
			}
		}
		
		if (chk_answer)
		{
			cl_mysounds.sound_seikai();
			Debug.Log("OK");
			mydataesc.saveData_flg_on_idx(case_flg_idx);
			// On success the flag is saved, tgtOBJ gets str_action and the popup closes.
			tgtOBJ.SendMessage(str_action);
			show_EFF(false);
			
		}
		else
		{
			Debug.Log("NG");
		}
	}
}
