/*
 * A draggable sprite card. Pressing lifts it 50 pixels above the pointer, enlarged to 1.15 and
 * half transparent, and dragging keeps it there. Releasing restores scale and alpha and snaps it
 * to the last "dropcard"-tagged trigger it touched. chk_answer_match then compares that target's
 * answer_idx with my_answer_idx.
 */
using UnityEngine;

public class mydragcard : MonoBehaviour {


	public int my_answer_idx; // 答え合わせ

	 Transform canvasTran;  // Hierarchyに表示してるCanvasの情報
	 float z = 10f;  //なんか大きい数値入れてみた

	 float base_a;

	 // one card
	GameObject now_drop_obj;



	void Awake() {
	}


	void Update () {
	}

	
	 void Start(){

		base_a = gameObject.GetComponent<SpriteRenderer>().color.a;
	}

  void OnMouseDown () {

    	print ("MouseDown!");

		gameObject.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y+50, z));
		transform.localScale = new Vector3(1.15f, 1.15f, 1f);
		gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
			
  }


  void OnMouseDrag () {
		Debug.Log("hello");
		gameObject.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y+50, z));
  }


  void OnMouseUp () {

    	print ("MouseUp!");

		transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, base_a);

		// カードを置いている場所で離した場合
		if (now_drop_obj != null) {
			gameObject.transform.position =  now_drop_obj.gameObject.transform.position;
		}

  }


	void OnTriggerEnter(Collider collision){
		Debug.Log(collision.gameObject.name);
	}

	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "dropcard") {
			// Called every physics step while overlapping, so the most recent tagged object wins.
			now_drop_obj = other.gameObject;
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject == now_drop_obj) {
			Debug.Log("obj out");
			now_drop_obj = null;
		}
	}

	public bool chk_answer_match() {
		bool close_flg = false;
		// A card resting on no target never matches.
		if ( now_drop_obj != null && now_drop_obj.GetComponent<mydropcard>().answer_idx == my_answer_idx ) {
					close_flg = true;
		}

		return close_flg;
	}

}
