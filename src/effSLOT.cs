/*
 * Slot-combination puzzle: each click_slot cycles one image through sprite_obj_s, and click_ok
 * compares every current index with answer_idx_s in order. A full match plays the correct sound,
 * sets the case flag and sends do_action_ng to this object's components. Half a second later it
 * sends do_action_ok to tgt_ok_obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class effSLOT : MonoBehaviour
{
	public Image[] obj_img_slot_obj_s;
	public Sprite[] sprite_obj_s;
	
	public GameObject tgt_ok_obj;
	public int[] answer_idx_s;
	
	public int case_flg_idx;
	
	public int[] now_slot_idx_s;
	
	private mysounds cl_mysounds;
	
	void Start()
	{
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		
		now_slot_idx_s = new int[obj_img_slot_obj_s.Length];
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void click_slot (int obj_idx)
	{
		int now_idx = now_slot_idx_s[obj_idx];
		now_idx ++;
		
		// Wraps past the last sprite back to index 0; for example, with 3 sprites index 2 becomes
		// 0.
		if (sprite_obj_s.Length <= now_idx)
		{
			now_idx = 0;
		}
		
		now_slot_idx_s[obj_idx] = now_idx;
		obj_img_slot_obj_s[obj_idx].sprite = sprite_obj_s[now_idx];
	}
	
	public void click_ok ()
	{
		Debug.Log("ファイナルアンサー？");
		bool chk_answer = true;
		int answer_idx = 0;
		
		foreach (int now_idx in now_slot_idx_s)
		{
			if (answer_idx_s[answer_idx] == now_idx)
			{
				answer_idx ++;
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
			
			this.gameObject.SendMessage("do_action_ng");
			
			Invoke("call_ok_obj", 0.5f);
		}
	}
	
	public void call_ok_obj()
	{
		tgt_ok_obj.SendMessage("do_action_ok");
	}
}
