/*
 * Sends do_action to tgt_obj only when the first four saved collection values equal the fixed
 * combination, otherwise nothing happens. myEFFLOCK2 checks the same four values first.
 */
using UnityEngine;

public class obj_chk_huta : MonoBehaviour
{
	public GameObject tgt_obj;
	
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public void do_action()
	{
		int collection1 = mydataesc.retData_collction(1);
		int collection2 = mydataesc.retData_collction(2);
		int collection3 = mydataesc.retData_collction(3);
		int collection4 = mydataesc.retData_collction(4);
		
		if (collection1 == 7 &&
			   collection2 == 6 &&
			   collection3 == 0 &&
			   collection4 == 10)
		{
			tgt_obj.SendMessage("do_action");
		}
		else
		{
			
		}
	}
}
