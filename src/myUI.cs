/*
 * Scene-switch helpers: each one shows objMAKU, and the two that take an index store it as the
 * current sub index before loading a scene by name.
 */
using UnityEngine;

public class myUI : MonoBehaviour {


	public GameObject objMAKU;
	
	// 効果音
	private mysounds cl_mysounds;


	// Use this for initialization
	void Start () {
		
		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void do_next_sub( int tgt_idx ) {

		objMAKU.SetActive(true);

		// The index is saved before LoadLevel, so it is already stored when the next scene starts.
		mydataesc.saveData_now_sub_idx( tgt_idx );

		Application.LoadLevel("SubScene");
	}

	public void do_game_scene( int tgt_idx ) {

		objMAKU.SetActive(true);

		mydataesc.saveData_now_sub_idx( tgt_idx );

		Application.LoadLevel("GameScene");

	}


	public void do_next_st() {

		objMAKU.SetActive(true);

		Application.LoadLevel("StScene");
	}

	public void call_sounds_get() {
		cl_mysounds.sound_get();
	}

}
