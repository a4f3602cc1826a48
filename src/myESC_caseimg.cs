/*
 * Switches this Image between img_on and its starting sprite according to the saved flag
 * case_flg_idx, and do_action reads the flag again.
 */
using UnityEngine;
using UnityEngine.UI;

public class myESC_caseimg : MonoBehaviour
{
	public int case_flg_idx;
	
	public Sprite img_on;
	private Sprite img_off;
	
	void Start()
	{
		// Captured before any switch, so the off state can be restored.
		img_off = GetComponent<Image>().sprite;
		
		chg_img();
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action ()
	{
		chg_img();
	}
	
	private void chg_img ()
	{
		
		Debug.Log("chg img " + case_flg_idx);
		
		if (mydataesc.retData_flg(case_flg_idx) == 1)
		{
			GetComponent<Image>().sprite = img_on;
		}
		else
		{
			GetComponent<Image>().sprite = img_off;
		}
	}
}
