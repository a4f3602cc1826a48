/*
 * Gates entry behind a web check. Start hides the error image and the retry and about buttons,
 * then a coroutine fetches url and loads strNextScene only if the response body is exactly "ok".
 * Any other body, or a doErr timer firing first, shows the error controls, and the retry button
 * then quits the app.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour
{
	private GameObject imgErr;
	private GameObject btnRetry;
	private GameObject btnAbout;
	
	private GameObject nendAd;
	
	public string strNextScene;
	
	public string url;
	private int stt;
	
	
	void Start()
	{
		Invoke("doErr", 10f);
		
		imgErr = GameObject.Find("imgErr");
		btnRetry = GameObject.Find("btnRetry");
		btnAbout = GameObject.Find("btnAbout");
		
		nendAd = GameObject.Find("nendad");
		
		imgErr.SetActive(false);
		btnRetry.SetActive(false);
		btnAbout.SetActive(false);
		
		
		StartCoroutine(chkWWW());
		
		// A second, earlier timeout; whichever timer fires first shows the error controls.
		Invoke("doErr", 7.5f);
	}
	
	void Update()
	{
	
	}
	
	public IEnumerator chkWWW ()
	{
		WWW www = new WWW(url);
		Debug.Log(url);
		
		yield return www;
		
		if (www.text == "ok")
		{
			do_next_scene();
		}
		else
		{
			doErr();
		}
	}
	
	private void do_next_scene ()
	{
		stt = 9;
		SceneManager.LoadScene(strNextScene);
	}
	
	private void doErr ()
	{
		stt = 9;
		
		imgErr.SetActive(true);
		btnRetry.SetActive(true);
		btnAbout.SetActive(true);
	}
	
	public void clickRetry ()
	{
		Application.Quit();
	}
	
	public void clickAbout ()
	{
		Application.OpenURL("http://games.example/mobile.php");
	}
}
