// Stand-in for the Unity engine's objects, life cycle and scene loading; Unity itself is not
// rebuilt here. Only what the scripts, the iTween replacement and the player call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.live.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// Awake runs as the component is added, as in Unity.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			return component;
		}

		// Active live objects only.
		public static GameObject Find(string name)
		{
			return Engine.live.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		// Calls a life-cycle or invoked method by name, private or public, as Unity does.
		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		// Runs to the first yield at once, then one step a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add((this, routine));
		}
	}

	// No hierarchy: local values are the object's own.
	public class Transform
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	/// <summary>
	/// The engine's frame, run by the player: a pending scene load, then Start, Update, due Invokes
	/// and coroutine steps, then the game clock moves on by 1/60 s.
	/// </summary>
	public static class Engine
	{
		public static string scene;
		internal static string pending;
		internal static List<GameObject> live = new List<GameObject>();
		internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		public static void Reset()
		{
			live.Clear();
			invokes.Clear();
			coroutines.Clear();
			Time.time = 0;
			scene = pending = null;
		}

		public static void Frame()
		{
			if (pending != null)
			{
				// Objects not marked DontDestroyOnLoad go, and their Invokes and coroutines with them.
				scene = pending;
				pending = null;
				live.RemoveAll(o => !o.kept);
				invokes.RemoveAll(i => !live.Contains(i.owner.gameObject));
				coroutines.RemoveAll(c => !live.Contains(c.owner.gameObject));
				Scenes.Build(scene);
			}
			Component[] active = live.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray();
			foreach (Component component in active.Where(c => !c.started))
			{
				component.started = true;
				component.Call("Start");
			}
			foreach (Component component in active.Where(c => c.gameObject.components.Contains(c)))
				component.Call("Update");
			foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToArray())
			{
				invokes.Remove(invoke);
				invoke.owner.Call(invoke.method);
			}
			foreach (var coroutine in coroutines.ToArray())
				if (!coroutine.routine.MoveNext())
					coroutines.Remove(coroutine);
			Time.time += 1 / 60f;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the next frame.
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}
	}
}
