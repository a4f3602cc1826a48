/*
 * Stores integers and strings in PlayerPrefs under keys built from an index: "mydata" plus idx for
 * single values, plus "_" and a column for two-level values. A key that is missing reads as 0 or
 * "". An int and a string saved under the same idx share one key name.
 */
using UnityEngine;

public class mydata : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	// keyを取得
	// 100 : アイテムセレクト
	// 901 : now sub
	public static string retKey( int idx ) {
		// Example: idx 902 gives "mydata902".
		string tgt_key = string.Format("mydata{0}", idx );

		return tgt_key;
	}

	public static void saveData( int idx , int data ) {

		string tgt_key = retKey( idx );

		PlayerPrefs.SetInt( tgt_key , data );

	}



	public static int retData( int idx ) {

		string tgt_key = retKey( idx );


		// もし無い場合には 0
		return PlayerPrefs.GetInt( tgt_key, 0 );



	}


	////// 文字列
	public static void saveDataString( int idx , string data ) {

		string tgt_key = retKey( idx );

		PlayerPrefs.SetString( tgt_key , data );

	}

	public static string retDataString( int idx ) {

		string tgt_key= retKey( idx );


		// もし無い場合には 空文字
		return PlayerPrefs.GetString( tgt_key, "" );

	}



	public static string retKeyForARY( int idx, int col_idx ) {
		// Example: idx 3 and col_idx 4 give "mydata3_4".
		string tgt_key = string.Format( "mydata{0}_{1}", idx, col_idx );

		return tgt_key;
	}

	public static void saveDataARY( int idx, int col_idx , int data ) {

		string tgt_key = retKeyForARY( idx, col_idx );

		PlayerPrefs.SetInt( tgt_key , data );
	}


	public static int retDataARY( int idx , int col_idx ) {

		string tgt_key = retKeyForARY( idx, col_idx );

		// もし無い場合には 0
		return PlayerPrefs.GetInt( tgt_key, 0 );

	}

	//////////////////
	// 文字列
	public static void saveDataARY_string( int idx, int col_idx , string data ) {

		string tgt_key = retKeyForARY( idx, col_idx );

		PlayerPrefs.SetString( tgt_key , data );
	}


	public static string retDataARY_string( int idx , int col_idx ) {

		string tgt_key = retKeyForARY( idx, col_idx );

		// もし無い場合には 空文字
		return PlayerPrefs.GetString( tgt_key, "" );

	}




	// ■■ベスト取得
	public static void saveBestData( int idx , int data ) {
		int  prevData = mydata.retData( idx );

		// A missing value reads as 0, so a first score of 5 is saved, while 0 or -1 is never
		// stored; 3 after 5 is ignored.
		if ( prevData < data ) {  // 大きい方を保存
			mydata.saveData( idx, data );
		}
	}



}
