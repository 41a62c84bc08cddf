// Stand-in for Unity's built-in components and assets that the scripts use: they keep state only
// (no physics simulation, no audio, no animation playback).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public Vector2 totalForce;

		/// <summary>
		/// totalForce only grows here; no simulation step applies it or clears it.
		/// </summary>
		public void AddForce(Vector2 force) => totalForce += force;
	}

	public class ConstantForce2D : Behaviour
	{
		public Vector2 force;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> values = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => values[name] = value;

		public bool GetBool(string name) => values.TryGetValue(name, out bool v) && v;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
