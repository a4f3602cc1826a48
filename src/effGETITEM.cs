/*
 * Item-obtained popup: chg_img makes myUI play its get sound and sets myIMG to the item's image
 * from myresources, and close hides the popup.
 */
using UnityEngine;

public class effGETITEM : MonoBehaviour
{
	public GameObject myIMG;
	public myUIBASE mub;
	
	private GameObject obj_MYUI;
	
	void Start ()
	{	
		
	}
	
	void Update ()
	{
	
	}
	
	public void click_close ()
	{
	
		gameObject.SetActive(false);
		
	}
	
	public void chg_img (int tgt_idx)
	{
		obj_MYUI = GameObject.Find ("myUI");
		obj_MYUI.SendMessage("call_sounds_get");
		
		string tgt_img = myresources.ret_filename_item(tgt_idx);
		myresources.chg_img (myIMG, tgt_img);
	}
}
