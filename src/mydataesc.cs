/*
 * Maps game state onto mydata indices. Each item's state sits at 100+idx (0 not obtained, 1
 * obtained, 9 used), on/off flags at 200+idx, and collection slots at 300+idx holding an item
 * index or 0 for empty. Single values sit at 901 to 905 and 999. Every getter reads through
 * mydata, so state never written comes back as 0.
 */
using UnityEngine;

public class mydataesc : MonoBehaviour {

	/// <summary>
	/// The bases are only 100 apart, so indices must stay below 100; item 100 would land on key
	/// 200, which is flag 0.
	/// </summary>
	private static int  key_item = 100;
	private static int  key_flg = 200;
	private static int  key_collection = 300;

	private static int  key_now_sub_idx = 901;
	private static int  key_now_item_idx = 902;
	private static int  key_now_angle_idx = 903;
	private static int  key_prev_sub_idx = 904;

	private static int  key_story_idx = 905;

	private static int  key_game_step = 999; // ゲーム中のステップ


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	// ページを保持
	// 901
	public static void saveData_now_sub_idx( int data ) {
		mydata.saveData( key_now_sub_idx , data );
	}
	public static int retData_now_sub_idx() {
		return mydata.retData( key_now_sub_idx );
	}


	// アイテムマスタ
	public static void saveData_now_item_idx( int data ) {
		mydata.saveData( key_now_item_idx , data );
	}


	public static int retData_now_item_idx() {
		return mydata.retData( key_now_item_idx );
	}

	// アイテム取得
	public static void saveData_item_get_idx( int tgt_idx ) {  // tgt_idx : tgt item
		// Example: item 3 writes 1 to key 103, stored as "mydata103".
		mydata.saveData( tgt_idx + key_item , 1 );  // 1 : get
	}


	public static void saveData_item_used_idx( int tgt_idx ) {  // tgt_idx : tgt item
		// State 9 is what myUIBASE checks to show the item's used marker.
		mydata.saveData( tgt_idx + key_item , 9 );  // 9 : uesd
	}


	public static int retData_item_get( int tgt_idx ) {  // tgt_idx : tgt item
		return mydata.retData( tgt_idx + key_item );
	}

	////
	public static void saveData_flg_on_idx( int tgt_idx ) { // tgt_idx : tgt item
		mydata.saveData( tgt_idx + key_flg ,1 ); // 1 : on
	}

	public static void saveData_flg_off_idx( int tgt_idx ) {
		mydata.saveData( tgt_idx + key_flg , 0 ); // 0 : off
	}


	/// <summary>
	/// Flag index 0 is still a real slot, key 200, read like any other.
	/// </summary>
	public static int retData_flg( int tgt_idx ) {
		return mydata.retData( tgt_idx + key_flg );
	}

	//コレクション
	public static void saveData_collection_set_on_idx( int tgt_idx, int tgt_item_idx ) {
		mydata.saveData( tgt_idx + key_collection , tgt_item_idx );
	}
	public static void saveData_collection_set_off_idx( int tgt_idx ) {
		mydata.saveData( tgt_idx + key_collection , 0 );
	}

	/// <summary>
	/// Example: slot 2 reads key 302; 0 means empty, otherwise the stored item index.
	/// </summary>
	public static int retData_collction( int tgt_idx ) {

		return mydata.retData( tgt_idx + key_collection );

	}







	// ------
	// 名移動　現在位置
	public static void saveData_angle( int tgt_stt ) {
		mydata.saveData( key_now_angle_idx , tgt_stt );
	}

	public static int  retData_angle() {
		return mydata.retData( key_now_angle_idx );
	}

	// 戻る用
	public static void saveData_prev_sub_idx( int tgt_idx ) {
		mydata.saveData( key_prev_sub_idx , tgt_idx );
	}

	public static int  retData_prev_sub_idx() {
		return mydata.retData( key_prev_sub_idx );
	}




	// ■■■■■■■■■■■■■
	// 紹介文
	public static void saveData_story_idx( int tgt_idx ) {
		mydata.saveData( key_story_idx , tgt_idx );
	}

	public static int  retData_story_idx() {
		return mydata.retData( key_story_idx );
	}


	// ■■■■■■■■■■■■■
	// ゲームのステップ　スコア計算にも使用
	// ・0 未取得
	// ・1 取得
	// ・9 eff
	public static void saveData_game_step( int tgt_stt ) {
		mydata.saveData( key_game_step , tgt_stt );
	}

	public static int  retData_game_step() {
		return mydata.retData( key_game_step );
	}






}
