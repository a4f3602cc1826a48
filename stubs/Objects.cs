// Stand-in for the Unity engine (not Unity itself): the objects, components and transforms that the
// game's scripts use, with the engine's rules for null, destruction and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Dead(Object o) => o is null || o.destroyed;

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object x && this == x;
		public override int GetHashCode() => base.GetHashCode();

		// The scripts destroy and keep whole objects only.
		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);

		public static void DontDestroyOnLoad(Object obj)
		{
			if (!Dead(obj)) ((GameObject)obj).kept = true;
		}

		// Only prefabs got from Resources are instantiated: their builder makes a fresh copy in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var prefab = (GameObject)original ?? throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go;
			Engine.building++;
			try { go = prefab.prefab(); }
			finally { Engine.building--; }
			go.name = prefab.name + "(Clone)";
			go.transform.position = position;
			Engine.Wake();
			return go;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		bool active = true;
		internal bool kept;
		internal Func<GameObject> prefab;
		internal readonly List<Component> components = new();

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			if (inScene) Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (value) Engine.Wake();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// A new component's public arrays and strings start empty, as the engine serializes them.
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			foreach (var f in typeof(T).GetFields())
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(string)) f.SetValue(c, "");
			}
			c.Attach(this);
			components.Add(c);
			Engine.components.Add(c);
			Engine.Wake();
			return c;
		}

		public void SendMessage(string methodName) => Send(methodName, false, null);
		public void SendMessage(string methodName, object value) => Send(methodName, true, value);

		// Calls the method on every script of an active object; with no receiver it logs an error.
		void Send(string methodName, bool withValue, object value)
		{
			if (!activeInHierarchy) return;
			int received = 0;
			foreach (var mb in components.OfType<MonoBehaviour>().ToList())
				if (Engine.Call(mb, methodName, withValue, value)) received++;
			if (received == 0) Debug.LogError($"SendMessage {methodName} has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, started;

		internal void Attach(GameObject go) { gameObject = go; name = go.name; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.Schedule(this, time, () => Engine.Call(this, methodName, false, null), methodName);

		public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get => parentT is null ? localPosition : parentT.position + localPosition;
			set => localPosition = parentT is null ? value : value - parentT.position;
		}

		// Setting the parent keeps the world position, as the engine does.
		public Transform parent
		{
			get => parentT;
			set
			{
				var p = position;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name && !c.destroyed);
	}
}
