// Stand-in for the Unity player loop: the scene, frames, scene loading and the calls that only the
// host makes (the example and the tests): build objects, run frames, press the mouse button,
// register scenes and prefabs, set the reachability, clear all between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			internal IEnumerator body;
			internal float wait;
			internal int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static AsyncOperation pending;
		internal static bool mouseButton;
		static int frameCount;

		/// <summary>
		/// A new root is inactive, so that its fields can be set before it is activated; a child is active under its parent.
		/// </summary>
		public static GameObject Create(string name, GameObject parent = null)
		{
			GameObject g = new GameObject(name) { active = parent != null };
			if (parent != null)
			{
				g.transform.parent = parent.transform;
				parent.transform.children.Add(g.transform);
			}
			objects.Add(g);
			return g;
		}

		public static void Prefab(string name, GameObject root)
		{
			objects.RemoveAll(Tree(root).Contains);
			prefabs[name] = root;
		}

		public static void Scene(string name, Action build) => scenes[name] = build;

		public static void Press(bool held) => mouseButton = held;

		public static void Reachability(NetworkReachability value) => Application.internetReachability = value;

		public static void Reset()
		{
			objects.ToList().ForEach(Remove);
			prefabs.Clear();
			scenes.Clear();
			pending = null;
			mouseButton = false;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Application.internetReachability = Application.MachineReachability();
			UnityPurchasing.Reset();
			Advertisement.isShowing = false;
		}

		/// <summary>
		/// One frame: Start where due, each Update, then the coroutines; an activated async load ends it.
		/// </summary>
		public static void Frame(float seconds = 1 / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour b in Running())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Running())
			{
				Call(b, "Update");
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				foreach (Routine r in b.routines.ToList())
				{
					if (r.frame < frameCount && b.routines.Contains(r) && (r.wait -= Time.deltaTime) <= 0)
					{
						Step(b, r);
					}
				}
			}
			if (pending != null && pending.allowSceneActivation)
			{
				string name = pending.name;
				pending = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static IEnumerable<MonoBehaviour> Running() => Behaviours().Where(b => b.enabled && b.gameObject.activeInHierarchy);

		internal static void Load(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			objects.ToList().ForEach(Remove);
			scenes[name]();
		}

		internal static IEnumerable<GameObject> Tree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && b.gameObject.activeInHierarchy)
			{
				Call(b, "OnEnable");
			}
		}

		internal static void Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && b.gameObject.Alive)
			{
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
			}
		}

		internal static void Step(MonoBehaviour b, Routine r)
		{
			if (!r.body.MoveNext())
			{
				b.routines.Remove(r);
				return;
			}
			r.wait = (r.body.Current as WaitForSeconds)?.seconds ?? 0;
			r.frame = frameCount;
		}

		internal static void Remove(GameObject g)
		{
			g.transform.parent?.children.Remove(g.transform);
			foreach (GameObject d in Tree(g).ToList())
			{
				d.destroyed = true;
				objects.Remove(d);
				d.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.routines.Clear());
			}
		}

		/// <summary>
		/// Copies the object with its children and components; fields that point inside the original
		/// point at the copies. The copy joins the scene, active.
		/// </summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			foreach (GameObject g in Tree(original))
			{
				map[g] = g.Clone();
				g.components.ForEach(c => map[c] = c.Clone());
			}
			foreach (object o in map.Values)
			{
				for (Type t = o.GetType(); t != null; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(o);
						if (v != null && map.ContainsKey(v))
						{
							f.SetValue(o, map[v]);
						}
					}
				}
				switch (o)
				{
					case GameObject g:
						g.components = g.components.Select(c => (Component)map[c]).ToList();
						objects.Add(g);
						break;
					case Transform t:
						t.children = t.children.Select(c => (Transform)map[c]).ToList();
						break;
					case MonoBehaviour b:
						b.routines = new List<Routine>();
						b.awoken = b.started = false;
						break;
				}
			}
			GameObject copy = (GameObject)map[original];
			copy.active = false;
			copy.SetActive(true);
			return copy;
		}
	}
}
