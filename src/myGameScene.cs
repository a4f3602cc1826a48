/*
 * Builds a game sub-scene from the saved sub index: prefabs game_obj_N and game_ui_N are placed
 * under their anchors through myresources, and sprite game_bg_N becomes the background. The error
 * overlay starts hidden until do_show_err. Back returns through my_game_scene_data, and reset
 * reloads this scene.
 */
using UnityEngine;

public class myGameScene : MonoBehaviour
{
	public GameObject eff_err;
	public GameObject pos_game_obj;
	public GameObject pos_game_ui;
	public GameObject eff_bg;
	
	private int now_sub_idx;
	
	void Start ()
	{
		now_sub_idx = mydataesc.retData_now_sub_idx();
		
		// For example, sub index 3 gives game_obj_3, game_bg_3 and game_ui_3.
		string game_obj_prefab_name = "game_obj_" + now_sub_idx.ToString();
		string game_bg_sprite_name = "game_bg_" + now_sub_idx.ToString();
		string game_ui_prefab_name = "game_ui_" + now_sub_idx.ToString();
		
		Debug.Log(game_obj_prefab_name);
		myresources.set_obj(game_obj_prefab_name, pos_game_obj);
		myresources.set_obj(game_ui_prefab_name, pos_game_ui);
		
		Sprite bg_sprite = Resources.Load<Sprite>(game_bg_sprite_name);
		eff_bg.GetComponent<SpriteRenderer>().sprite = bg_sprite;
		
		eff_err.SetActive(false);
	}
	
	void Update ()
	{
		
	}
	
	public void do_show_err ()
	{
		eff_err.SetActive(true);
	}
	
	public void click_back ()
	{
		my_game_scene_data cl_scene_data = GameObject.Find("my_game_scene_data").GetComponent<my_game_scene_data>();
		cl_scene_data.do_sub_scene ();
	}
	
	public void click_reset ()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	
}
