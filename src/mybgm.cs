using UnityEngine;

// 2016/02/21 update //
public class mybgm : MonoBehaviour {

	// Unity side.
	public static mybgm instance = null;

	public AudioSource musicSource;
	public AudioClip bgm;


    /// <summary>
    /// The first instance is kept across scene loads. Any later copy, such as one from reloading a
    /// scene that contains it, is destroyed, so only one music source stays.
    /// </summary>
    void Awake() {
        if ( instance == null ) {    // もし万が一このクラスのインスタンスがまだ作られていなかったら
			instance = this;        // 自身をインスタンスにする。
        } else if ( instance != this )  {    // もしも、あったら
			Destroy(gameObject);       // 新しく出来た、この情報を破棄します
        }

        //シーン切り替えても、このインスタンスを破棄しないようにする
		DontDestroyOnLoad(gameObject);
	}

    public void PlaySingle( AudioClip clip ) {
		// Setting a new clip replaces the current one and restarts playback from the beginning.
		musicSource.clip = clip;
		musicSource.Play();
	}	


	// Use this for initialization
	void Start () {
			PlaySingle( bgm );

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
