using UnityEngine;

public class mydropcard : MonoBehaviour {


	/// <summary>
	/// This must equal a card's my_answer_idx for chk_answer_match to pass.
	/// </summary>
	public int answer_idx;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
