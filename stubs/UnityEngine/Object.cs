// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour, MonoBehaviour):
// it keeps state only; Engine.cs runs the scripts as the Unity player does. No renderer, no physics.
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

		internal virtual bool Alive => !destroyed;

		// As in Unity, a destroyed object is false and equals null.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.Alive;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		internal Object Clone() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original) => Engine.Copy((GameObject)original);

		public static void Destroy(Object o) => Engine.Remove((GameObject)o);

		public static T FindObjectOfType<T>() where T : Object =>
			Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active;

		internal GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		internal bool activeInHierarchy => active && Alive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool CompareTag(string value) => tag == value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (activeInHierarchy && c is MonoBehaviour b)
			{
				Engine.Wake(b);
			}
			return c;
		}

		/// <summary>
		/// Activation wakes what it makes active in the hierarchy; deactivation ends its coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			foreach (MonoBehaviour b in Engine.Tree(this).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			{
				if (!value)
				{
					b.routines.Clear();
				}
				else if (b.gameObject.activeInHierarchy)
				{
					Engine.Wake(b);
				}
			}
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Call(b, methodName, value);
			}
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool Alive => gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	/// <summary>
	/// The game is 2D: only the z angle turns a transform. Positions are kept as set, without parents'.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform>();

		public Transform parent { get; internal set; }

		public Quaternion rotation
		{
			get => new Quaternion { euler = localEulerAngles };
			set => localEulerAngles = value.euler;
		}

		float Angle => localEulerAngles.z * (float)Math.PI / 180f;
		public Vector3 right => new Vector3((float)Math.Cos(Angle), (float)Math.Sin(Angle), 0);
		public Vector3 up => new Vector3(-(float)Math.Sin(Angle), (float)Math.Cos(Angle), 0);

		public Transform Find(string childName) => children.FirstOrDefault(c => c.gameObject.name == childName);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();

		/// <summary>
		/// Runs the routine at once up to its first yield; an IEnumerator stopped earlier goes on where it stood.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { body = routine };
			routines.Add(r);
			Engine.Step(this, r);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			routines.RemoveAll(r => r.body == routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
