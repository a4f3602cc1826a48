/*
 * Static helpers that load assets from Resources by path. They swap an Image's sprite, create a
 * prefab under a parent, build item image names with a two-digit index, and test whether a path
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;


public class myresources : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public static void chg_img( GameObject tgt_obj , string tmp_img_name ) {

		Sprite tgt_sprite = Resources.Load<Sprite>(  tmp_img_name );  // 対象

		// Slide
		tgt_obj.GetComponent<Image>().sprite = tgt_sprite ;

	}










	// オブジェクトをプレハブからロード＆作成
	public static GameObject set_obj( string tmp_obj_name, GameObject obj_p ) {
		GameObject prefab = (GameObject)Resources.Load( tmp_obj_name );  // 対象

		GameObject new_obj = Instantiate(prefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;  // pos
		// Position and scale are reset after parenting, so they become relative to obj_p.
		new_obj.transform.parent = obj_p.transform;  // folder
		new_obj.transform.localPosition = new Vector3(0f, 0f, 0f); // pos 直す
		new_obj.transform.localScale    = new Vector3(1f, 1f, 1f);

		return new_obj;

	}





	// アイテム番号返す
	// ・idx=0 の時には空白にする
    public static string ret_filename_item( int tgt_idx ) {
			// Example: 7 gives "item07", 12 gives "item12"; PadLeft never shortens, so 123 gives
			// "item123".
			string img_name = "item" + tgt_idx.ToString().PadLeft(2, '0');
			Debug.Log(img_name);
            return img_name;
    }

	public static string ret_filename_item_set( int tgt_idx ) {
			string img_name = "set_item" + tgt_idx.ToString().PadLeft(2, '0');
			Debug.Log(img_name);
            return img_name;
    }



	// 在チェック
	public static bool chk_exist_file( string tgt_name ) {
			bool flg = false;
			if ( Resources.Load( tgt_name ) != null ) {
				flg = true;
			}

            return flg;
    }

}
