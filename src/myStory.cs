/*
 * Story viewer: saved story index 1 plays the opening script and any other index plays the ending
 * one. Each page pairs a speech sprite with a character sprite chosen by that page's entry in the
 * script's data array. The next button pages through and, past the end, loads EndingScene for
 * story 9 or StartScene otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class myStory : MonoBehaviour
{
	public Sprite[] img_story_s;
	public Sprite[] img_ending_s;
	
	public GameObject obj_btn_next;
	
	public Image tgt_eff_chara;
	public Image tgt_eff_speak;
	
	private int now_page_idx;
	
	private int now_story_idx;
	
	public Sprite[] img_chara_s;
	
	private Sprite[] tgt_speak_s;
	public Sprite[] img_sperak_1st_s;
	public Sprite[] img_sperak_end_s;
	
	private int[] story_1st_data_s = {1, 1, 2, 3, 2, 1, 1};
	private int[] story_end_data_s = {4, 2, 1, 4, 2, 3, 1, 1, 2, 1};
	
	private int[] tgt_data_s;
	
	// Use this for initialization
	void Start()
	{
		now_story_idx = mydataesc.retData_story_idx();
		
		if (now_story_idx == 1)
		{
			tgt_data_s = story_1st_data_s;
			tgt_speak_s = img_sperak_1st_s;
		}
		else
		{
			tgt_data_s = story_end_data_s;
			tgt_speak_s = img_sperak_end_s;
		}
		
		
		chg_eff_img(0);
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	private void chg_eff_img (int tgt_idx)
	{
		
		
		// Data values index img_chara_s, so with a largest value of 4 it needs at least 5 entries.
		tgt_eff_chara.sprite = img_chara_s[tgt_data_s[tgt_idx]];
		
		tgt_eff_speak.sprite = tgt_speak_s[tgt_idx];
	}
	
	public void click_next_page ()
	{
		now_page_idx ++;
		
		if (now_page_idx < tgt_data_s.Length)
		{
			chg_eff_img(now_page_idx);
		}
		else
		{
			obj_btn_next.SetActive(false);
			
			if (now_story_idx == 9)
			{
				Application.LoadLevel("EndingScene");
			}
			else
			{
				Application.LoadLevel("StartScene");
			}
		}
	}
}
