/*
 * At scene start, shows obj_cpu_ok_pos or obj_cpu_err_pos depending on whether the five saved
 * collection values equal the fixed combination in chk_cpu_ok. Both start hidden, so exactly one
 * ends up visible.
 */
using UnityEngine;

public class myEFFLOCK2 : MonoBehaviour
{
	public GameObject obj_cpu_err_pos;
	public GameObject obj_cpu_ok_pos;
	
	// Use this for initialization
	void Start ()
	{
		obj_cpu_err_pos.SetActive(false);
		obj_cpu_ok_pos.SetActive(false);
		
		if (chk_cpu_ok())
		{
			obj_cpu_ok_pos.SetActive(true);
		}
		else
		{
			obj_cpu_err_pos.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	bool chk_cpu_ok ()
	{
		int collection1 = mydataesc.retData_collction(1);
		int collection2 = mydataesc.retData_collction(2);
		int collection3 = mydataesc.retData_collction(3);
		int collection4 = mydataesc.retData_collction(4);
		int collection5 = mydataesc.retData_collction(5);
		
		bool res_flg = false;
		// All five values must match; obj_chk_huta tests the same first four.
		if (collection1 == 7 &&
			   collection2 == 6 &&
			   collection3 == 0 &&
			   collection4 == 10 &&
			   collection5 == 0)
		{
			res_flg = true;
		}
		else
		{
		}
		
		return res_flg;
	}
}
