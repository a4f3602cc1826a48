/*
 * Clear scene: Start saves game step 999, plays the clear sound and steps through img_eff_s every
 * 0.5 s. 2.5 s after the last frame it sets story index 9 and loads StoryScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class myCLEAR : MonoBehaviour
{
	public Sprite[] img_eff_s;
	public Image tgt_eff;
	
	private int now_eff_idx;
	
	private mysounds cl_mysounds;
	
	void Start()
	{
		call_do_next_eff();
		mydataesc.saveData_game_step(999);
		
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		cl_mysounds.sound_gameclear();
	}
	
	void Update()
	{
	
	}
	
	private void call_do_next_eff ()
	{
		if (now_eff_idx < img_eff_s.Length)
		{
			do_next_eff();
			Invoke("call_do_next_eff", 0.5f);
			// The index advances only after do_next_eff has used it.
			now_eff_idx ++;
		}
		else
		{
			Invoke("do_story", 2.5f);
		}
	}
	
	private void do_story ()
	{
		mydataesc.saveData_story_idx(9);
		Application.LoadLevel("StoryScene");
	}
	
	private void do_next_eff ()
	{
		tgt_eff.sprite = img_eff_s[now_eff_idx];
	}
}
