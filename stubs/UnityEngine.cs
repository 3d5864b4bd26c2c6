// Stand-in for the Unity engine: objects, frames and Invoke in memory; no renderer, physics or sound.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		internal static List<GameObject> all = new ();
		List<Component> components = new ();
		public string name, tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name) { this.name = name; all.Add (this); transform = AddComponent<Transform> (); }
		public void SetActive (bool value) => activeSelf = value;
		public static GameObject Find (string name) => all.Find (o => o.activeSelf && o.name == name);
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
		/// <summary>
		/// Unity by default logs an error when no component has the method; here a missing receiver
		/// is silently skipped.
		/// </summary>
		public void SendMessage (string methodName, object value = null) => components.ToList ().ForEach (c => c.Call (methodName, value == null ? null : new[] { value }));
	}

	public class Component {
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;

		internal void Call (string methodName, object[] args) =>
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		List<Transform> children = new ();

		/// <summary>
		/// Unlike Unity, an earlier parent keeps the child in its list.
		/// </summary>
		public void SetParent (Transform parent) => parent.children.Add (this);
		public Transform GetChild (int index) => children[index];
		public void LookAt (Transform target) => rotation = Quaternion.CreateFromRotationMatrix (
			System.Numerics.Matrix4x4.CreateWorld (Vector3.Zero, position - target.position, Vector3.UnitY));
	}

	public class MonoBehaviour : Component {
		public static void print (object message) => Console.WriteLine (message);
		public void Invoke (string methodName, float time) => Time.pending.Add ((Time.time + time, () => Call (methodName, null)));
	}

	public static class Time {
		public static float timeScale = 1f, deltaTime, time;
		internal static List<(float at, Action run)> pending = new ();

		public static void Step (float seconds) {
			deltaTime = seconds * timeScale;
			time += deltaTime;
			// Unlike Unity, Start is never called automatically, and Update reaches disabled
			// components too.
			GameObject.all.Where (o => o.activeSelf).ToList ().ForEach (o => o.SendMessage ("Update"));
			var due = pending.FindAll (p => p.at <= time);
			pending.RemoveAll (due.Contains);
			due.ForEach (p => p.run ());
		}

		public static void Clear () { GameObject.all.Clear (); pending.Clear (); }
	}

	public static class Random { public static int Range (int min, int max) => System.Random.Shared.Next (min, max); }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play () => isPlaying = true;
	}

	public class AudioClip { public string name; }

	public class Collider : Component {}

	public class Animator : Component {}
}

namespace UnityEngine.UI {}
