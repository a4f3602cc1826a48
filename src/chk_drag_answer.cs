using UnityEngine;

 public class chk_drag_answer : MonoBehaviour {


	public mydragcard[] mdc_s;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// This is true only when every card rests on a spot with its answer. An empty mdc_s gives
	/// true.
	/// </summary>
	public bool chk_clear() {
		bool flg = true;

		foreach( mydragcard mdc in mdc_s) {
			if ( mdc.chk_answer_match() ) {
				continue;
			} else {
				flg = false;
				break;
			}
		}

		return flg;
	}

}
