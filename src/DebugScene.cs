/*
 * Debug-menu button handlers: wipe every PlayerPrefs key, call mydata.saveData(n, 1) for n from 1
 * to 100, or store a sub index and load GameScene.
 */
using UnityEngine;

public class DebugScene : MonoBehaviour
{
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	public void clickDeleteData ()
	{
		PlayerPrefs.DeleteAll();
	}
	
	public void clickOpen100 ()
	{
		for (int i = 0; i < 100; i++)
		{
			mydata.saveData(i+1, 1);
		}
	}
	
	public void click_game_scene (int tgt_idx)
	{
		mydataesc.saveData_now_sub_idx(tgt_idx);
		Application.LoadLevel("GameScene");
	}
}
