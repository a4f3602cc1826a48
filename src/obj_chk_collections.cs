/*
 * Sends do_action to tgt_obj when saved collections 1, 2 and so on match answer_s element by
 * element; an empty answer_s returns without doing anything.
 */
using UnityEngine;

public class obj_chk_collections : MonoBehaviour
{
	public GameObject tgt_obj;
	
	public int[] answer_s;
	
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action()
	{
		
		bool chk_flg = true;
		
		if (answer_s.Length == 0)
		{
			return;
		}
		
		
		int idx = 0;
		foreach (int tgt_answer in answer_s)
		{
			// answer_s[k] is compared with collection k + 1.
			int tgt_collection = mydataesc.retData_collction(idx + 1);
			idx++;
			
			if (tgt_collection == tgt_answer)
			{
			}
			else
			{
				chk_flg = false;
				break;
			}
		}
		
		if (chk_flg)
		{
			Debug.Log("collection is OK");
			tgt_obj.SendMessage("do_action");
		}
		else
		{
			Debug.Log("collection is NG");
		}
		
	}
}
