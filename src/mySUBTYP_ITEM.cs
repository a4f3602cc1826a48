/*
 * Pickable item: hides itself at Start if item myIDx was already obtained. On do_action it records
 * the pickup, spawns an effGETITEM popup under myUI, selects the item in mySUB and hides itself.
 */
using UnityEngine;

public class mySUBTYP_ITEM : MonoBehaviour
{
	private GameObject tgtUI;
	private GameObject obj_mySUB;
	public int myIDx;
	
	void Start()
	{
		tgtUI = GameObject.Find("myUI");
		obj_mySUB = GameObject.Find("mySUB");
		
		if (mydataesc.retData_item_get(myIDx) != 0)
		{
			gameObject.SetActive(false);
		}
	}
	
	void Update()
	{
	
	}
	
	public void do_action ()
	{
		mydataesc.saveData_item_get_idx(myIDx);
		
		GameObject tmpOBJ = myresources.set_obj("effGETITEM", tgtUI);
		tmpOBJ.SetActive(true);
		
		tmpOBJ.GetComponent<effGETITEM>().chg_img (myIDx);
		
		obj_mySUB.GetComponent<mySUB>().chg_now_item_idx(myIDx);
		
		gameObject.SetActive(false);
	}
}
