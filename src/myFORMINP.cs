using UnityEngine;
using UnityEngine.UI;

public class myFORMINP : MonoBehaviour {


	// 正解用
	public string str_answer = string.Empty;

	// 入力確認 OK  NG
	public InputField ipfCHK;

	public GameObject obj_msg_err;

	public GameObject tgtOBJ;

	public int case_flg_idx;  // flgを立てる

	private mysounds cl_mysounds;

	// Use this for initialization
	void Start () {
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();
		obj_msg_err.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void do_action() {

		// This is an exact, case-sensitive match with no trimming, so a trailing space fails.
		if ( ipfCHK.text == str_answer ) {
			cl_mysounds.sound_seikai();

			// The flag is saved before the send, so tgtOBJ already sees it on.
			mydataesc.saveData_flg_on_idx( case_flg_idx );

			// tgtOBJ  do_action を実行
			tgtOBJ.SendMessage("do_action");
		} else {
			obj_msg_err.SetActive(true);
		}
	}


}
