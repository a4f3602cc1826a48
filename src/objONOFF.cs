/*
 * Visibility toggle whose state, sttONOFF, is read by checkers such as myCHK5. Start sets the
 * state from saved flag case_flg_idx, where 0 means always start off. do_action flips it without
 * saving, shown as opaque white or fully transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class objONOFF : MonoBehaviour
{
	//0-off 1-ON
	public int sttONOFF;
	public int case_flg_idx;
	
	void Start()
	{
		if (case_flg_idx == 0)
		{
			do_off();
		}
		else
		{
			int tgt_case = mydataesc.retData_flg(case_flg_idx);
			if (tgt_case == 1)
			{
				do_on();
			}
			else
			{
				do_off();
			}
		}
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	private void do_on ()
	{
		sttONOFF = 1;
		GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
	}
	
	private void do_off ()
	{
		sttONOFF = 0;
		GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
	}
	
	public void do_action()
	{
		
		if (sttONOFF == 0)
		{
			do_on();
		}
		else
		{
			do_off();
		}
	}
}
