// Substituto do motor Unity, que não roda aqui: só o que os scripts e o exemplo chamam.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static void Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			new GameObject (original.name + "(Clone)").transform.position = position;
		}
		public static void Destroy (GameObject o) => Engine.scene.Remove (o);
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	public class MonoBehaviour : Component {
		public static void print (object message) => Console.WriteLine (message);
		//roda até o primeiro yield
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) Engine.routines.Add (routine);
		}
	}
	public class GameObject : Object {
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new ();
		internal List<Component> components = new ();
		public GameObject (string name) {
			this.name = name;
			Engine.scene.Add (this);
		}
		public void SetActive (bool value) => activeSelf = value;
		public bool CompareTag (string tag) => this.tag == tag;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			Engine.Send (c, "Awake");
			return c;
		}
		public static GameObject Find (string name) => Engine.scene.Find (o => o.name == name);
	}
	public class Transform {
		public Vector3 position, localEulerAngles;
		public Quaternion rotation;
		/// <summary>
		/// Translate ignores relativeTo and always moves in world axes here, unlike Unity, where
		/// Space.Self moves along the object's rotated axes.
		/// </summary>
		public void Translate (float x, float y, float z, Space relativeTo) {
			position.x += x; position.y += y; position.z += z;
		}
		public void Rotate (float x, float y, float z) {
			localEulerAngles.x += x; localEulerAngles.y += y; localEulerAngles.z += z;
		}
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
	}
	public struct Quaternion { }
	public class Color {
		public static readonly Color white = new (), red = new ();
	}
	public class Material {
		public Color color = Color.white;
	}
	public class SpriteRenderer : Component {
		public Material material = new ();
	}
	public class Animator : Component {
		public string trigger;
		public void SetTrigger (string name) => trigger = name;
	}
	//sem som aqui
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { }
	}
	public class AudioClip { }
	public class Collider2D : Component { }
	public class Collision2D {
		public GameObject gameObject;
	}
	public class WaitForSeconds {
		/// <summary>
		/// The seconds are ignored in this stub: Frame resumes a routine on every call, unlike
		/// Unity, which waits that long before resuming.
		/// </summary>
		public WaitForSeconds (float seconds) { }
	}
	public enum KeyCode { Space }
	public enum Space { World, Self }
	public static class Input {
		public static Dictionary<string, float> axes = new ();
		public static List<string> pressed = new ();
		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
		public static bool GetKeyDown (KeyCode key) => pressed.Contains (key.ToString ());
		public static bool GetButton (string buttonName) => pressed.Contains (buttonName);
	}
	public static class Time {
		public static float time, deltaTime;
	}
	public static class Mathf {
		public const float Rad2Deg = 180 / MathF.PI;
		public static float Atan2 (float y, float x) => MathF.Atan2 (y, x);
	}
	//o laço do motor
	public static class Engine {
		public static List<GameObject> scene = new ();
		internal static List<IEnumerator> routines = new ();
		static HashSet<Component> started = new ();
		public static void Send (object target, string message, params object[] args) {
			target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (target, args);
		}
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			// This stub updates components of inactive objects too, unlike Unity, which sends
			// Update only to active ones.
			foreach (var o in scene.ToArray ()) {
				foreach (var c in o.components) {
					if (started.Add (c)) Send (c, "Start");
					Send (c, "Update");
				}
			}
			routines.RemoveAll (r => !r.MoveNext ());
		}
	}
}
