using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Plays the example's own scenes through the host's typed commands.
static class Play
{
	public const int Sub = 901, Now = 902, Angle = 903, Story = 905, Step = 999;
	public static int Item(int i) => 100 + i;
	public static int Flg(int i) => 200 + i;
	public static int Col(int i) => 300 + i;

	static int mark;

	/// <summary>Wipes the saved data, saves the given keys, and loads the scene as the game does.</summary>
	public static void Load(string scene, params (int key, int value)[] saved)
	{
		Host.Start("ok");
		Engine.quit = false;
		PlayerPrefs.DeleteAll();
		foreach (var (k, v) in saved) mydata.saveData(k, v);
		mark = Engine.log.Count;
		Engine.Load(scene);
	}

	public static void Do(params string[] lines)
	{
		foreach (var l in lines) Host.Do(l);
	}

	/// <summary>What was printed since the scene was loaded.</summary>
	public static IEnumerable<string> Log => Engine.log.Skip(mark);
	public static string Scene => Application.loadedLevelName;
	public static int Key(int key) => mydata.retData(key);
	public static GameObject Get(string name) => Engine.Objects.First(o => o.name == name);
	public static bool Shown(string name) => GameObject.Find(name) != null;
	public static string Sprite(string name) => Get(name).GetComponent<Image>().sprite?.name;
	public static Image Part(string name, params string[] path)
	{
		var t = Get(name).transform;
		foreach (var p in path) t = t.FindChild(p);
		return t.gameObject.GetComponent<Image>();
	}
}
