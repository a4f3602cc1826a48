// Stand-in for the Unity engine (not Unity itself): the frame loop, its clock, scene loads and
// trigger physics, with the few calls that a host makes to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Length of one frame when the host advances the clock.</summary>
		public const float frameTime = 0.1f;
		public static double time { get; private set; }
		/// <summary>Set by Application.Quit; the host ends its run.</summary>
		public static bool quit;
		/// <summary>Every line printed: logs, scene loads, opened URLs, sounds.</summary>
		public static readonly List<string> log = new();

		internal static readonly List<GameObject> objects = new();
		internal static readonly List<Component> components = new();
		internal static int building;
		static readonly Dictionary<string, Action> scenes = new();
		static readonly List<(double at, Object owner, Action act, string name)> timers = new();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new();
		static readonly HashSet<(Collider, Collider)> touching = new();
		static string nextScene;

		public static IEnumerable<GameObject> Objects => objects;

		/// <summary>Registers the code that builds a scene, as the scene file would hold it.</summary>
		public static void AddScene(string name, Action build) => scenes[name] = build;

		public static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Loads a scene at once, as the engine loads the first one.</summary>
		public static void Load(string name)
		{
			nextScene = name;
			EndFrame();
		}

		internal static void LoadAtEndOfFrame(string name) => nextScene = name;

		public static void Frame()
		{
			RunStarts();
			foreach (var t in timers.Where(t => t.at <= time + 1e-6).OrderBy(t => t.at).ToList())
			{
				timers.Remove(t);
				if (!t.owner.destroyed) t.act();
			}
			foreach (var r in routines.ToList())
			{
				routines.Remove(r);
				if (r.owner.destroyed) continue;
				(r.routine.Current as WWW)?.Wait();
				Run(r.owner, r.routine);
			}
			Physics();
			RunStarts();
			EndFrame();
		}

		/// <summary>Advances the clock frame by frame.</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quit; i--)
			{
				time += frameTime;
				Frame();
			}
		}

		internal static void Schedule(Object owner, float seconds, Action act, string name = null) => timers.Add((time + seconds, owner, act, name));

		internal static void Cancel(Object owner, string name) => timers.RemoveAll(t => t.owner == owner && t.name == name);

		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext()) routines.Add((owner, routine));
			}
			catch (Exception e) { LogException(e); }
		}

		// Awake for each component whose object is active in the hierarchy, once a build has ended.
		internal static void Wake()
		{
			if (building > 0) return;
			for (Component c; (c = components.FirstOrDefault(x => !x.awoken && x.gameObject.activeInHierarchy)) != null;)
			{
				c.awoken = true;
				if (c is MonoBehaviour mb) Call(mb, "Awake", false, null);
			}
		}

		// Start in creation order; a component made during a Start comes after it.
		static void RunStarts()
		{
			for (Component c; (c = components.FirstOrDefault(x => x.awoken && !x.started && x.gameObject.activeInHierarchy)) != null;)
			{
				c.started = true;
				if (c is MonoBehaviour mb) Call(mb, "Start", false, null);
			}
		}

		static void EndFrame()
		{
			while (nextScene != null)
			{
				var name = nextScene;
				nextScene = null;
				if (!scenes.TryGetValue(name, out var build))
				{
					Debug.LogError($"Scene '{name}' couldn't be loaded");
					continue;
				}
				foreach (var go in objects.Where(o => o.transform.parent is null && !o.kept).ToList()) Destroy(go);
				Application.loadedLevelName = name;
				Print("scene: " + name);
				building++;
				try { build(); }
				finally { building--; }
				Wake();
				RunStarts();
			}
		}

		internal static void Destroy(GameObject go)
		{
			if (go.destroyed) return;
			foreach (var child in go.transform.children.ToList()) Destroy(child.gameObject);
			go.destroyed = true;
			foreach (var c in go.components)
			{
				c.destroyed = true;
				components.Remove(c);
			}
			objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
		}

		// Colliders that overlap get OnTriggerEnter, then OnTriggerStay while they overlap, and
		// OnTriggerExit when they part.
		static void Physics()
		{
			touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
			var cs = components.OfType<Collider>().Where(c => c.gameObject.activeInHierarchy).ToList();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider a = cs[i], b = cs[j];
					var d = a.transform.position - b.transform.position;
					if (Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y)
					{
						if (touching.Add((a, b))) Both(a, b, "OnTriggerEnter");
						Both(a, b, "OnTriggerStay");
					}
					else if (touching.Remove((a, b))) Both(a, b, "OnTriggerExit");
				}
		}

		static void Both(Collider a, Collider b, string method)
		{
			Message(a.gameObject, method, true, b);
			Message(b.gameObject, method, true, a);
		}

		/// <summary>Calls an engine event (OnMouseDown, OnMouseUp, ...) on the object's scripts.</summary>
		public static void Message(GameObject go, string method, bool withValue = false, object value = null)
		{
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Call(mb, method, withValue, value);
		}

		// Calls the named method, public or not, with the value or with none; false if it has none.
		internal static bool Call(MonoBehaviour mb, string method, bool withValue, object value)
		{
			for (var t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				if (m == null) continue;
				try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { withValue ? value : null }); }
				catch (Exception e) { LogException(e is TargetInvocationException ti ? ti.InnerException : e); }
				return true;
			}
			return false;
		}

		// As in the engine, an exception in a script is logged and the game goes on.
		static void LogException(Exception e) =>
			Debug.LogError($"{e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n')[0].Trim()}");
	}
}
