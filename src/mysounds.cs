/*
 * A sound-effect player kept across scene loads: the first instance stays, later ones are
 * destroyed in Awake. Each public method plays one clip of sound_s at a fixed index, and
 * sound_zoom needs at least five entries.
 */
using UnityEngine;

// 2016/02/21 update //
public class mysounds : MonoBehaviour {

	// Unity side.
	public static mysounds instance = null;

	public AudioSource efxSource;

	public AudioClip[] sound_s;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Awake() {
        if ( instance == null ) {    // もし万が一このクラスのインスタンスがまだ作られていなかったら
			instance = this;        // 自身をインスタンスにする。
        } else if ( instance != this )  {    // もしも、あったら
			Destroy(gameObject);       // 新しく出来た、この情報を破棄します
        }

        //シーン切り替えても、このインスタンスを破棄しないようにする（要はシーン切り替えても、mysounds.csをそのままにしておく）
		DontDestroyOnLoad(gameObject);
	}



	// 新規プログラム
	private void sound_on( int idx ) {
		// Assigning the clip and calling Play cuts off any effect still playing.
		efxSource.clip = sound_s[idx];
		efxSource.Play();

	}

	public void sound_click() {
		sound_on( 0 );
	}

	public void sound_get() {
		sound_on( 1 );
	}


	public void sound_niceshot() {
		sound_on( 1 );
	}


	public void sound_gameclear() {
		sound_on( 2 );
	}

	public void sound_seikai() {
		sound_on( 3 );
	}


	public void sound_zoom() {
		sound_on( 4 );  // ズーム
	}


}
