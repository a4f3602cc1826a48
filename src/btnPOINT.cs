/*
 * Handles taps on an invisible hotspot: click_point reads the selected item, that item's saved
 * state and one case flag from mydataesc, then branches on typ. Types 0, 2, 6 and 7 always end
 * inside their branch, 1 and 5 end when the selected item doesn't match, and 8 ends when its flag
 * is off. Every other path reaches a shared last step that sends str_do_action_name to
 * tgt_obj_s[tmp_on_flg] if that object is active. Start has to run before a click, because it
 * finds the mySUB and myUI objects that the branches call.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnPOINT : MonoBehaviour {

	public int next_sub_idx;
	public int next_off_sub_idx;

	public int typ;
	public GameObject[] tgt_obj_s;

	public int case_flg_idx;
	/// <summary>
	/// Runs parallel to ok_item_idx_s: entry k is the flag paired with item k in typ 6, so this
	/// array needs at least as many entries.
	/// </summary>
	public int[] case_flg_idx_s;
	public int ok_item_idx;
	public int[] ok_item_idx_s;

	public int tgt_collection_idx;

	private GameObject objMYSUB;
	private GameObject objMYUI;

	public string str_do_action_name = "do_action";  // do_action   use_on -> do_action

	void Awake () {
		GetComponent<Image>().color = new Color(0f,0f,0f,0f);
	}


	// Use this for initialization
	void Start () {
		if ( typ == 7 ) {  // コレクション
			// Shows the item stored in this collection slot; an empty slot (0) loads set_item00.
			myresources.chg_img( tgt_obj_s[0] , myresources.ret_filename_item_set( mydataesc.retData_collction( tgt_collection_idx  ) )  );
		}

		objMYSUB = GameObject.Find("mySUB");
		objMYUI  = GameObject.Find("myUI");
	}
	

	public void click_point() {
		Debug.Log("クリック検知");


		int prev_item_idx    = mydataesc.retData_now_item_idx();
		int prev_item_get    = mydataesc.retData_item_get( prev_item_idx );
		int case_flg_idx_tmp = mydataesc.retData_flg( case_flg_idx );

		string tgt_do_action = str_do_action_name; // do_action

		// 基本的にチェックしてONの場合は、１つ目のオブジェクトを表示
		int tmp_on_flg = 0;

		// tmp_on_flg stays 0 unless typ 1 or 3 finds the case flag on, which makes the shared last
		// step target tgt_obj_s[1] instead of [0].
		if ( typ == 0 ) {

			btnPOINT_TYP.do_point_next_subscene( next_sub_idx, next_off_sub_idx, case_flg_idx , objMYUI );   // myUI
			return;

		} else if ( typ == 1 ) {  // アイテム取得 etc

			Debug.Log("call do_action to tgt_obj(アイテム取得 etc)");


			if ( case_flg_idx == 0 ) {
			} else {
				tmp_on_flg = ( case_flg_idx_tmp == 1 ?  1  :  0  );   // ■ここは1枚目表示 違う時は２枚目表示
			}


			// The item gate: go on only if the selected item equals ok_item_idx and its state is
			// 1; a used item (state 9) or no item (0) ends the click.
			if ( ok_item_idx != 0 ) {
				Debug.Log( "■ アイテム指定あり 連続使用可能" + prev_item_get.ToString() );

				// ■■■ アイテムが使える時だけ アイテム取得
				if ( prev_item_idx != 0 && prev_item_idx == ok_item_idx && prev_item_get == 1 ) {
				} else {
					return;
				}
			}



		} else if ( typ == 2 ) {  //  チェックのみの処理

			return;


		} else if ( typ == 3 ) {  // case のみの処理  <--

			Debug.Log( "CASE ON" + case_flg_idx );
				tmp_on_flg = ( case_flg_idx_tmp == 1 ?  1  :  0  );


		} else if ( typ == 4 ) {  // アイテム使用

			Debug.Log("アイテムセット");

			// Example: with ok_item_idx 4, tapping while item 4 is selected with state 1 turns the
			// flag on. A later tap with another item finds the flag at 1, takes the next branch
			// and clears it, so taps toggle.
			if ( prev_item_idx != 0 && prev_item_idx == ok_item_idx && prev_item_get == 1) {
					objMYSUB.GetComponent<mySUB>().do_eff_use_item( prev_item_idx, true );

					mydataesc.saveData_flg_on_idx( case_flg_idx );

			} else if ( case_flg_idx != 0 && case_flg_idx_tmp == 1 )  {
					objMYSUB.GetComponent<mySUB>().do_eff_use_item( ok_item_idx, false );

					mydataesc.saveData_flg_off_idx( case_flg_idx );
			} else {

			}

		} else if ( typ == 5 ) {  // アイテム使用 cream用

			Debug.Log( "■ アイテム使用 連続使用可能" + prev_item_get.ToString() );

			if ( prev_item_idx != 0 && prev_item_idx == ok_item_idx && prev_item_get == 1 ) {
			} else {
				return;
			}





		} else if ( typ == 6 ) {  // アイテム使用 行動のと
			bool  on_flg = false;

			int k = 0;
			// The first pass turns off every pair whose flag is on, so tapping while one is set
			// clears it instead of adding another.
			foreach( int tmp_item_idx in ok_item_idx_s ) {
				int tmp_case_idx = case_flg_idx_s[k];
				// ■ONの時
				if ( mydataesc.retData_flg( tmp_case_idx ) == 1 ) {
					objMYSUB.GetComponent<mySUB>().do_eff_use_item( tmp_item_idx, false );

					mydataesc.saveData_flg_off_idx( tmp_case_idx );
					on_flg = true;
				} else {

				}

				k = k + 1;
			}


			// ■何かでONだった時には何もしない。
			if ( on_flg ) {
			} else {
				// ■どれでもない時

				k = 0;
				// Runs only if nothing was on: sets the flag paired with the selected item, when
				// that item is in the list and obtained.
				foreach( int tmp_item_idx in ok_item_idx_s ) {
					int tmp_case_idx = case_flg_idx_s[k];

					if ( prev_item_idx != 0 && prev_item_idx == tmp_item_idx && prev_item_get == 1) {
						objMYSUB.GetComponent<mySUB>().do_eff_use_item( prev_item_idx, true );

						mydataesc.saveData_flg_on_idx( tmp_case_idx );
					} else {
					}

					k = k + 1;
				}

			}

			// 拡大　smallはそのまま
			foreach( GameObject tmp_obj in tgt_obj_s ) {
				tmp_obj.SendMessage( tgt_do_action );
			}
			return;  // 共通処理をスキップして終了



		} else if ( typ == 7 ) {  // コレクション

			Debug.Log("■■ コレクション設定");
			Debug.Log("回収");

			int collection_tmp_item_idx = mydataesc.retData_collction( tgt_collection_idx );

			// A value of 0 means the slot is empty, so the selected item is placed if it is one of
			// ok_item_idx_s; otherwise the slot is emptied and its item handed back.
			if ( collection_tmp_item_idx == 0 ) {

				// ok チェック
				foreach( int tmp_item_idx in ok_item_idx_s ) {
					if ( prev_item_idx != 0 && prev_item_idx == tmp_item_idx && prev_item_get == 1) {
						// ON
						objMYSUB.GetComponent<mySUB>().do_eff_use_item( prev_item_idx, true );

						mydataesc.saveData_collection_set_on_idx( tgt_collection_idx, prev_item_idx );

						// セットしたアイテム
						string tgt_nameIMG = myresources.ret_filename_item_set( tmp_item_idx );
						Debug.Log("■■ 画像更新" + tgt_nameIMG );

						myresources.chg_img( tgt_obj_s[ tmp_on_flg ] , tgt_nameIMG );  // 書き換え
					}
				}

			} else {

			// 回収

				myresources.chg_img( tgt_obj_s[ tmp_on_flg ] , myresources.ret_filename_item_set( 0 )  );  // 空白にする

				mydataesc.saveData_collection_set_off_idx( tgt_collection_idx );

				objMYSUB.GetComponent<mySUB>().do_eff_use_item( collection_tmp_item_idx, false );

			}

			return;  // 共通処理はスキップ

		} else if ( typ == 8 ) {  // ゲーム開始

				Debug.Log("■■ ゲームシーン遷移");

				if ( case_flg_idx_tmp == 1 ) {
					// 共通処理へ

				} else {
					objMYUI.GetComponent<myUI>().do_game_scene( next_sub_idx );
					return;  // 共通処理はスキップ
				}

		}



		// アクティブの時だけ処理する 非アクティブの場合はスキップ
		if ( tgt_obj_s.Length != 0 && tgt_obj_s[tmp_on_flg] != null && tgt_obj_s[tmp_on_flg].activeSelf ) {
			tgt_obj_s[tmp_on_flg].SendMessage( tgt_do_action );  // 選択したオブジェクトにメッセージを送る
		}

	}

}
