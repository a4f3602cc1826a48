using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Drives the item bar, the slide-in item selection panel and the hint links.
/// </summary>
public class myUIBASE : MonoBehaviour {


	public GameObject obj_maku;
	public GameObject obj_eff_select;

	public GameObject obj_NowItemIMG; // 現在アイテム
	public GameObject obj_NowItemIMG_thumb; // 現在アイテム


	public GameObject[] obj_EFF_USE_s; // アイテム使用

	public GameObject effHELP;

	public GameObject obj_img_sel;

	// 効果音
	private mysounds cl_mysounds;

	// Use this for initialization
	void Start () {
		obj_maku.SetActive(false);
		// 一番上に隠す
		obj_eff_select.transform.localPosition = new Vector2(0f, 1500f);


		cl_mysounds = GameObject.Find("mysounds").GetComponent<mysounds>();


		// アイテムは common側で初期表示（前　　mySTにて表示していた）
		// （　mySTは一度入ると常に表示されてしまっていた　）
		chg_item_thumb();
		chg_now_item_img( mydataesc.retData_now_item_idx() );

	}
	
	// Update is called once per frame
	void Update () {
	
	}




	// maku
	public void show_maku() {
		// ヒントフォルダ
		obj_maku.SetActive(true);
	}
	private void hide_maku() {
		// ヒントフォルダ
		obj_maku.SetActive(false);
	}

	//
	// アイテムサムネイル
	//
	// 初期化
	private void chg_item_thumb() {

		// Slots 1 to max_item each need a btnSELn object with img and img_use children. A missing
		// name makes Find return null and the next line throws.
		for( int i = 0; i < myDEFINE.max_item; i = i +1) {
			int    tmp_item_idx  = i + 1;
			string tmp_imgName   = myresources.ret_filename_item( tmp_item_idx ); // 未取得用

			// btnSELXX
			string tmp_objItem = "btnSEL" + tmp_item_idx.ToString();
			GameObject objClick = GameObject.Find( tmp_objItem );
			GameObject objIMG  = objClick.transform.FindChild("img").gameObject;
			GameObject objIMG_use  = objIMG.transform.FindChild("img_use").gameObject;

			int    item_get_num = mydataesc.retData_item_get( tmp_item_idx );

			objIMG_use.GetComponent<Image>().enabled = false;  // 非表示

			// State 0 shows the blank item00. State 9 keeps the item picture and adds the used
			// overlay.
			if ( item_get_num == 0 ) {
				tmp_imgName   = myresources.ret_filename_item( 0 );  // 空白
			} else if ( item_get_num == 9 ) {
				objIMG_use.GetComponent<Image>().enabled = true;
			}



				myresources.chg_img(  objIMG, tmp_imgName );


		}

	}


	// 変更処理
	public void chg_now_item_img( int tgt_idx ) {

		// An item never obtained (state 0), or index 0, which is no item, can't be selected. The
		// saved index stays as it was, but the use marker is still refreshed.
		int    item_get_num = mydataesc.retData_item_get( tgt_idx );

		if ( tgt_idx == 0 || item_get_num == 0 ) {
			// 選択不可
		} else {

			string tmp_imgName   = myresources.ret_filename_item( tgt_idx );

					myresources.chg_img(  obj_NowItemIMG_thumb, tmp_imgName );
					myresources.chg_img(  obj_NowItemIMG,       tmp_imgName );

			mydataesc.saveData_now_item_idx( tgt_idx );


			// 選択アイテム表示
			string tmp_objItem = "btnSEL" + tgt_idx.ToString();
			GameObject objSELECT = GameObject.Find( tmp_objItem );

			// This moves the selection frame onto the chosen slot.
			obj_img_sel.transform.position = objSELECT.transform.position;

		}

		this.chg_now_item_use_img();


	}

	public void chg_now_item_use_img() {
		int    nowitem_idx = mydataesc.retData_now_item_idx();
		int    item_get_num = mydataesc.retData_item_get( nowitem_idx );

		bool flg = false;

		// The use marker shows only for a used item (state 9) at a nonzero index. obj_EFF_USE_s
		// needs at least two entries.
		if ( nowitem_idx != 0 && item_get_num == 9 ) {
			flg = true;
		}
		Debug.Log( " no item " + nowitem_idx );
		obj_EFF_USE_s[0].SetActive( flg );
		obj_EFF_USE_s[1].SetActive( flg );
	}



	// 開く
	public void click_select_item() {
		CancelInvoke("hide_maku");  // a close just before must not hide the curtain of the reopened panel
		this.show_maku();
		chg_item_thumb();  // サムネイル更新

		Hashtable  hash2 = new Hashtable();
		hash2.Add( "islocal", true );
		// The panel slides from its hidden local y of 1500 down to 0 over 1.5 seconds.
		hash2.Add( "y", 0d );  // y_pos is 0
		hash2.Add( "time", 1.5f );                // アニメーション時間
		hash2.Add( "delay", 0f );             // アニメーションの遅延時間
		iTween.MoveTo(obj_eff_select.gameObject, hash2);

	}


	// 閉じるOK
	public void click_select_item_ok() {
		Hashtable  hash2 = new Hashtable();
		hash2.Add( "islocal", true );
		hash2.Add( "y", 1500d ); // y_pos is 1500
		hash2.Add( "time", 1.5f );                // アニメーション時間
		hash2.Add( "delay", 0f );             // アニメーションの遅延時間
		iTween.MoveTo(obj_eff_select.gameObject, hash2);

		// 1秒まって透過　マウスボタンを消す
		Invoke("hide_maku",1f);

	}


	// homeボタン
	public void click_home() {
		Application.LoadLevel("StartScene");
	}

	// 公式サイトを開く　ヒント
	public void click_hint() {

		// The hint page opens in the system browser, with the app key as code.
		Application.OpenURL("http://apphints.example/app.php?code=" + myDEFINE.str_app_key );

	}


	// 選択したアイテム
	public void click_select_now_item( int tgt_idx ) {

		cl_mysounds.sound_click();

		this.chg_now_item_img( tgt_idx );

	}


	// ヒント表示
	public void click_show_help( bool  flg ) {
		effHELP.SetActive( flg );
	}


}
