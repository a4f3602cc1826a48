using UnityEngine;
using System.Collections;

public class eff_brurun : MonoBehaviour {

	public bool   flg_loop;
	public float  tgt_scale = 1.01f;
	public float  time_wait = 0.75f;

	// Use this for initialization
	void Start () {

		// ぶるんするとぶるんする
		Hashtable hash2 = new Hashtable();
		hash2.Add("x", tgt_scale);     // X 方向の相対移動とスケール比
		hash2.Add("y", tgt_scale);     // Y 方向の相対移動とスケール比
		hash2.Add("time", 2f);         // アニメーション時間
		hash2.Add("delay", time_wait);      // アニメーションの遅延時間
		if ( flg_loop ) {
				hash2.Add("LoopType", iTween.LoopType.loop);  // ループ
		}
		// The scale punch lasts 2 seconds and starts after time_wait. 1.01 gives only a slight
		// wobble.
		iTween.PunchScale(gameObject, hash2);  // 　■■見えないようぶるんとさせる

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
