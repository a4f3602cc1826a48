/*
 * Sub-scene controller: Start finds myUI, activates the shared UI base and instantiates prefab
 * img_sub_N for the saved sub index under obj_myUI_sub. Item pickups and uses update storage and
 * then refresh the UI base's item images, and click_down returns to StScene.
 */
using UnityEngine;

public class mySUB : MonoBehaviour
{
	public int now_sub_idx;
	
	public GameObject obj_myUIBASE;
	public GameObject obj_myUI;
	public GameObject obj_myUI_sub;
	public GameObject obj_eff_getitem;
	
	
	void Start()
	{
		obj_myUI = GameObject.Find("myUI");
		
		obj_myUIBASE.SetActive(true);
		do_make_st();
	}
	
	void Update()
	{
		
	}
	
	public void chg_now_item_idx (int tgt_idx)
	{
		mydataesc.saveData_now_item_idx(tgt_idx);
		
		obj_myUIBASE.GetComponent<myUIBASE>().chg_now_item_img(tgt_idx);
	}
	
	public void do_make_st ()
	{
		now_sub_idx = mydataesc.retData_now_sub_idx();
		
		string sub_prefab_name = "img_sub_" + now_sub_idx.ToString();
		myresources.set_obj(sub_prefab_name, obj_myUI_sub);
	}
	
	public void do_eff_get_item(int idx)
	{	
		obj_eff_getitem.SetActive(true);
	}
	
	/// <summary>
	/// A true flgONOFF records the item as used; a false one marks it as obtained.
	/// </summary>
	public void do_eff_use_item(int idx, bool flgONOFF)
	{
		if (flgONOFF)
		{
			mydataesc.saveData_item_used_idx(idx);
		}
		else
		{
			mydataesc.saveData_item_get_idx(idx);
		}
		
		obj_myUIBASE.GetComponent<myUIBASE>().chg_now_item_use_img();
	}
	
	public void click_down()
	{
		int tgt_prev_idx = mydataesc.retData_prev_sub_idx();
		
		Application.LoadLevel("StScene");
	}
}
