/*
 * Reset confirmation: YES hides both buttons, deletes every PlayerPrefs key and returns to
 * StartScene after 1.5 s, while NO returns at once.
 */
using UnityEngine;

public class ResetScene : MonoBehaviour
{
	public GameObject btn_YES;
	public GameObject btn_NO;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	public void click_YES ()
	{
		btn_YES.SetActive(false);
		btn_NO.SetActive(false);
		PlayerPrefs.DeleteAll();
		
		Invoke("click_NO", 1.5f);
	}
	
	public void click_NO ()
	{
		Application.LoadLevel("StartScene");
	}
}
