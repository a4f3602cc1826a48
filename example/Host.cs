// The example host: does the engine's part for the game's scripts. It loads the first scene, runs
// a frame after each typed command and plays the commands as a player's taps.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static CheckServer server;

	/// <summary>Starts the check server with its reply and registers the level's scenes and resources.</summary>
	public static void Start(string reply)
	{
		server ??= new CheckServer(reply);
		server.reply = reply;
		Level.Register(server.Url);
	}

	static void Main(string[] args)
	{
		Start(Environment.GetEnvironmentVariable("CHECK_REPLY") ?? "ok");
		Engine.Load(args.Length > 0 ? args[0] : "LoadingScene");
		Engine.Frame();
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
		{
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			Do(line);
		}
	}

	/// <summary>Plays one command, then runs a frame.</summary>
	public static void Do(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		var go = w.Length > 1 ? GameObject.Find(w[1]) : null;
		switch (w[0])
		{
			case "click" when go != null && w.Length == 2:
				// Find gives active objects only; a disabled Button takes no tap.
				if (go.GetComponent<Button>() is { enabled: true } button) button.onClick.Invoke();
				break;
			case "click" when go != null && w.Length == 3:
				go.SendMessage(w[2]);
				break;
			case "click" when go != null && w.Length == 4:
				go.SendMessage(w[2], int.TryParse(w[3], out var i) ? i : bool.TryParse(w[3], out var b) ? b : w[3]);
				break;
			case "type" when go != null:
				var rest = line.TrimStart().Split(' ', 3);
				go.GetComponent<InputField>().text = rest.Length > 2 ? rest[2] : "";
				break;
			case "drag" when go != null && w.Length == 4:
				Input.mousePosition = go.transform.position;
				Engine.Message(go, "OnMouseDown");
				Input.mousePosition = new Vector3(Num(w[2]), Num(w[3]), 0f);
				Engine.Message(go, "OnMouseDrag");
				Engine.Frame();
				Engine.Message(go, "OnMouseUp");
				break;
			case "wait" when w.Length == 2:
				Engine.Wait(Num(w[1]));
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine(go == null && w.Length > 1 && w[0] != "wait" ? $"no active object {w[1]}" :
					"commands: click OBJECT [METHOD [ARG]] | type OBJECT TEXT | drag OBJECT X Y | wait SECONDS | look");
				return;
		}
		Engine.Frame();
	}

	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>Prints the loaded scene and each active object, with its sprite, text and alpha.</summary>
	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy && o.transform.parent == null)) Look(go, "  ");
	}

	static void Look(GameObject go, string indent)
	{
		var line = indent + go.name;
		var img = go.GetComponent<Image>();
		var sr = go.GetComponent<SpriteRenderer>();
		if (img != null) line += $" sprite={img.sprite?.name ?? "-"} alpha={img.color.a}";
		if (sr != null) line += $" sprite={sr.sprite?.name ?? "-"} at {go.transform.position}";
		var text = go.GetComponent<Text>()?.text ?? go.GetComponent<InputField>()?.text;
		if (text != null) line += $" text=\"{text}\"";
		Console.WriteLine(line);
		foreach (var c in Engine.Objects.Where(o => o.activeInHierarchy && o.transform.parent == go.transform)) Look(c, indent + "  ");
	}
}
