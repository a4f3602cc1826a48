/*
 * do_action loads ClearScene only when the seven referenced objONOFF toggles show exactly the
 * on/off pattern tested below; any other pattern does nothing.
 */
using UnityEngine;

public class myCHK5 : MonoBehaviour
{
	public objONOFF[] chk_s;
	
	void Start()
	{
	}
	
	void Update()
	{
	
	}
	
	public void do_action()
	{
		if (chk_s[0].sttONOFF == 1 &&
			   chk_s[1].sttONOFF == 0 &&
			   chk_s[2].sttONOFF == 1 &&
			   chk_s[3].sttONOFF == 1 &&
			   chk_s[4].sttONOFF == 0 &&
			   chk_s[5].sttONOFF == 1 &&
			   chk_s[6].sttONOFF == 1)
		{
			Debug.Log("CLEAR");
			Application.LoadLevel("ClearScene");
		}
	}
}
