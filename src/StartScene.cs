/*
 * Title-screen logic driven by the saved game step: 999 reveals the trophy button and 0 starts the
 * opening story. The buttons load the game or reset scene or open configured web pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartScene : MonoBehaviour
{
	public string str_game_scene;
	public string str_reset_scene;
	public GameObject obj_btn_trophy;
	
	public string str_new_www;
	public string str_profile_www;
	public string str_trophy_www;
	
	void Start()
	{
		obj_btn_trophy.SetActive (false);
		
		int now_step = mydataesc.retData_game_step();
		
		if (now_step == 999)
		{
			obj_btn_trophy.SetActive (true);
		}
		else if (now_step == 0)
		{
			// Story index 1 makes StoryScene play the opening script, and saving step 1 afterward
			// keeps the story from playing again on later launches.
			mydataesc.saveData_story_idx(1);
			Application.LoadLevel("StoryScene");

			mydataesc.saveData_game_step(1);
		}
	}
	
	void Update()
	{
		
	}
	
	public void click_start ()
	{
		Application.LoadLevel(str_game_scene);
	}
	
	public void click_reset ()
	{
		Application.LoadLevel(str_reset_scene);
	}
	
	public void click_new ()
	{
		Application.OpenURL(str_new_www);
	}
	
	public void click_trophy ()
	{
		Application.OpenURL(str_trophy_www  + "?code=" + myDEFINE.str_app_key);
	}
	
	public void click_hint ()
	{
		Application.OpenURL("http://apphints.example/app.php?code=" + myDEFINE.str_app_key);
	}
	
	public void click_profile ()
	{
		Application.OpenURL(str_profile_www);
	}
}
