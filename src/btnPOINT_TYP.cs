using UnityEngine;

public class btnPOINT_TYP : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	/// <summary>
	/// Index 0 reads key mydata200, which is 0 unless something saved it.
	/// </summary>
	private static int ret_case_onoff( int case_flg_idx ) {

		// case_flg_idx  = 0 : def
		//               = x : case_flg_idx に出たら

		int onoff_idx_val  = mydataesc.retData_flg( case_flg_idx );
		return onoff_idx_val;
	}




	/// <summary>
	/// When case_flg_idx is set and its flag is not 1, next_off_sub_idx replaces the target. A
	/// resulting 0 keeps the player in place.
	/// </summary>
	public static void do_point_next_subscene( int tgt_next_idx, int next_off_sub_idx, int case_flg_idx , GameObject objMYUI ) {
		int  onoff_idx_val = ret_case_onoff( case_flg_idx );  // onoff_idx_val

		if ( case_flg_idx != 0 && onoff_idx_val != 1 ) {
					tgt_next_idx = next_off_sub_idx;
		} else {
		}

		
		if ( tgt_next_idx == 0 ) {  //　次のシーンゼロは遷移なし
		} else {
			objMYUI.GetComponent<myUI>().do_next_sub( tgt_next_idx );  // ：遷移
		}


	}

}
