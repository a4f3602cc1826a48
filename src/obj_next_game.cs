using UnityEngine;

public class obj_next_game : MonoBehaviour {

	public int next_sub_idx;


	private GameObject objMYUI;

	// Use this for initialization
	void Start () {
		objMYUI  = GameObject.Find("myUI");


	}
	
	// Update is called once per frame
	void Update () {
	
	}


    // action
    public void do_action() {

			// Named do_action so SendMessage("do_action") can reach it. The sub index is saved,
			// then GameScene loads.
			objMYUI.GetComponent<myUI>().do_game_scene( next_sub_idx );
    }


}
