/*
 * Ending slideshow: shows each sprite of img_s in order for five seconds each, then loads
 * StartScene; an empty array goes straight there.
 */
using UnityEngine;
using UnityEngine.UI;

public class myEndingScene : MonoBehaviour
{
	public Image tgt_img;
	public Sprite[] img_s;
	
	private int now_idx;
	private int max_img;



	void Start()
	{
		max_img = img_s.Length;
		call_chg_img();
	}
	
	
	
	void Update()
	{
	
	}
	
	private void call_chg_img ()
	{
		if (now_idx < max_img)
		{
			chg_img (now_idx);
			now_idx ++;
			Invoke("call_chg_img", 5f);
		}
		else
		{
			Application.LoadLevel("StartScene");
		}
	}
	
	private void chg_img (int tgt_idx)
	{
		tgt_img.sprite = img_s[tgt_idx];
	}
}
