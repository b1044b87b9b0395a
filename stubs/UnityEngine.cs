// Stands in for the Unity engine: only what the scripts call, on flat ground with turns about y alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;
		/// <summary>
		/// A zero vector gives NaN components here, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized => this * (1 / MathF.Sqrt(sqrMagnitude));
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		// Euler angles here lie on one line, where Slerp equals the lerp.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
	}

	// One yaw about y, in degrees.
	public struct Quaternion
	{
		public float yaw;
		public static Quaternion LookRotation(Vector3 d) => new Quaternion { yaw = MathF.Atan2(d.x, d.z) * 180 / MathF.PI };
		// Turns the short way.
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion { yaw = a.yaw + (((b.yaw - a.yaw) % 360 + 540) % 360 - 180) * Mathf.Clamp(t, 0, 1) };
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public Quaternion rotation
		{
			get => new Quaternion { yaw = eulerAngles.y };
			set => eulerAngles = new Vector3(0, (value.yaw % 360 + 360) % 360, 0);
		}
		public Vector3 TransformDirection(Vector3 d)
		{
			float r = eulerAngles.y * MathF.PI / 180, cos = MathF.Cos(r), sin = MathF.Sin(r);
			return new Vector3(d.x * cos + d.z * sin, d.y, d.z * cos - d.x * sin);
		}
	}

	public class Animation : Component
	{
		public string playing;
		public void Play(string name) { playing = name; }
	}

	public class CharacterController : Component
	{
		public void Move(Vector3 motion) { transform.position += motion; }
		/// <summary>
		/// No gravity is applied here, unlike Unity's SimpleMove.
		/// </summary>
		public void SimpleMove(Vector3 speed) { speed.y = 0; Move(speed * Time.deltaTime); }
	}

	public class MonoBehaviour : Component
	{
		internal IEnumerator routine;
		internal float wait;
		/// <summary>
		/// Each call replaces the running routine, where Unity runs any number at once.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { this.routine = routine; Resume(); }
		internal void Resume()
		{
			// Any yield other than WaitForSeconds, such as null, throws here; Unity takes null as
			// a one-frame wait.
			if (routine.MoveNext()) wait = ((WaitForSeconds)routine.Current).seconds;
			else routine = null;
		}
	}

	public class GameObject
	{
		static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;

		public GameObject() { transform = AddComponent<Transform>(); all.Add(this); }

		public static GameObject FindWithTag(string tag) => all.Find(g => g.tag == tag);

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		// Plays one frame: each behaviour's Update, then the coroutines whose wait has run out.
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var g in all)
				foreach (var c in g.components)
					if (c is MonoBehaviour b) {
						Call(b, "Update");
						if (b.routine != null && (b.wait -= deltaTime) <= 0) b.Resume();
					}
		}

		/// <summary>
		/// Only non-public Awake and Update are found here, where Unity also calls public ones.
		/// </summary>
		static void Call(Component c, string name) =>
			c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}
