using UnityEngine;


// 定数
public class myDEFINE : MonoBehaviour {

	/// <summary>
	/// This is appended to the hint page URL.
	/// </summary>
	public static string str_app_key = "YOUR_APP_CODE";


	/// <summary>
	/// Item slots run from 1 to max_item, and myUIBASE looks up btnSEL1 to btnSEL12 by name.
	/// </summary>
	public static int max_item = 12;

	public static int typ_st = 1;   // ステップ

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
