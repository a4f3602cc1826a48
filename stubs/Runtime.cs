// Stand-in for the Unity engine (not Unity itself): application, resources, saved data, web
// requests, logging, input and the plain values and components that the game's scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// A load takes effect at the end of the current frame.
		public static void LoadLevel(string name) => Engine.LoadAtEndOfFrame(name);

		public static void OpenURL(string url) => Engine.Print("open url: " + url);

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("quit");
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new();

		/// <summary>Registers an asset (a Sprite or AudioClip) under its name.</summary>
		public static T Add<T>(T asset) where T : Object
		{
			assets[asset.name] = asset;
			return asset;
		}

		/// <summary>Registers a prefab: the builder makes each instance's objects.</summary>
		public static void AddPrefab(string name, Func<GameObject> build) => assets[name] = new GameObject(name, false) { prefab = build };

		public static Object Load(string path) => assets.TryGetValue(path, out var o) ? o : null;

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	/// <summary>Saved data, kept in a file in the working directory: read at first use, written on each change.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.json";

		class Data
		{
			public Dictionary<string, int> ints { get; set; } = new();
			public Dictionary<string, string> strings { get; set; } = new();
		}

		static Data data;
		static Data D => data ??= File.Exists(path) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(path)) : new Data();

		static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(D));

		/// <summary>Forgets what is in memory, so the next use reads the file again, as after a restart.</summary>
		public static void Reload() => data = null;

		public static void SetInt(string key, int value)
		{
			D.strings.Remove(key);
			D.ints[key] = value;
			Save();
		}

		public static int GetInt(string key, int defaultValue) => D.ints.TryGetValue(key, out var v) ? v : defaultValue;

		public static void SetString(string key, string value)
		{
			D.ints.Remove(key);
			D.strings[key] = value;
			Save();
		}

		public static string GetString(string key, string defaultValue) => D.strings.TryGetValue(key, out var v) ? v : defaultValue;

		public static void DeleteAll()
		{
			data = new Data();
			Save();
		}
	}

	/// <summary>A real HTTP GET; text is the body, or "" when the request fails.</summary>
	public sealed class WWW
	{
		static readonly HttpClient client = new() { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> task;

		public WWW(string url) => task = Get(url);

		static async Task<string> Get(string url)
		{
			try { return await client.GetStringAsync(url).ConfigureAwait(false); }
			catch (Exception) { return ""; }
		}

		internal void Wait() => task.Wait();

		public string text => task.Result;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("log: " + message);
		public static void LogError(object message) => Engine.Print("error: " + message);
	}

	/// <summary>Screen and world coordinates are the same here; z is kept as given.</summary>
	public sealed class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Input
	{
		/// <summary>Set by the host.</summary>
		public static Vector3 mousePosition;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public sealed class Sprite : Object
	{
		public Sprite(string name) => this.name = name;
	}

	public sealed class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => Engine.Print("sound: " + clip?.name);
	}

	public sealed class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>A box of the given size around its transform's position.</summary>
	public sealed class Collider : Component
	{
		public Vector3 size;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
	}
}

namespace UnityEngine.Events
{
	/// <summary>A button's tap: the listeners added, called in order.</summary>
	public sealed class UnityEvent
	{
		Action calls = () => { };

		public void AddListener(Action call) => calls += call;

		public void Invoke() => calls();
	}
}

namespace UnityEngine.UI
{
	public sealed class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public sealed class Button : Behaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public sealed class Text : Behaviour
	{
		public string text = "";
	}

	public sealed class InputField : Behaviour
	{
		public string text = "";
	}
}
