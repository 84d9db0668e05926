// A plain stand-in for the Unity engine, which no registry serves. It is not Unity: it holds only the
// members that the game's scripts call, and the engine's own part of running them (objects, frames,
// input, time), which the Engine class hands to a host: the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum KeyCode { E, Q, R, X, End, Escape, LeftShift, RightShift, LeftControl, RightControl }

	public class Object
	{
		public string name;

		//Takes effect at the end of the frame
		public static void Destroy (Object obj) { Engine.pending.Add ((GameObject)obj); }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool active = true, destroyed;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add (this);
		}

		public bool activeInHierarchy { get { return active; } }
		public void SetActive (bool value) { active = value && !destroyed; }
		internal void Remove () { destroyed = true; active = false; }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { internal bool started; }

	public class Material : Object { }

	public class Camera : Behaviour
	{
		public static Camera main {
			// Takes the first enabled camera on an active object, unlike Unity, which returns the
			// camera tagged MainCamera.
			get { return GameObject.all.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}
	}

	//No parenting: local is world
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 forward { get { return localRotation * new Vector3 (0, 0, 1); } }
		public Vector3 right { get { return localRotation * new Vector3 (1, 0, 0); } }
		public Vector3 up { get { return localRotation * Vector3.up; } }

		public void Translate (float x, float y, float z) { position += localRotation * new Vector3 (x, y, z); }
		public void Rotate (float x, float y, float z) { localRotation *= Quaternion.Euler (x, y, z); }

		public void LookAt (Vector3 target)
		{
			Vector3 d = target - position;
			float pitch = (float)Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z));
			localRotation = Quaternion.Euler (pitch * Mathf.Rad2Deg, (float)Math.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			float half = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin (half) / Vector3.Distance (axis, new Vector3 ());
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		//Z first, then X, then Y
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, new Vector3 (0, 0, 1));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)Math.PI / 180, Rad2Deg = 180 / (float)Math.PI;
		public static float Clamp (float value, float min, float max) { return Math.Max (min, Math.Min (max, value)); }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		/// <summary>
		/// An axis that was never set reads 0 here, unlike Unity, which throws an ArgumentException
		/// for an axis not defined in its input settings.
		/// </summary>
		public static float GetAxis (string axis) { float value; return axes.TryGetValue (axis, out value) ? value : 0; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed 0.02 seconds times timeScale, unlike Unity, which measures
		/// each frame's real time.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public static class Cursor { public static bool visible = true; }

	public static class Screen { public static bool lockCursor; }

	public static class RenderSettings { public static Material skybox; }

	public static class Application
	{
		public static event Action quitting;
		/// <summary>
		/// Only raises quitting, whereas Unity also closes the player.
		/// </summary>
		public static void Quit () { if (quitting != null) quitting (); }
		internal static void Reset () { quitting = null; }
	}

	//The host's side of the engine
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static List<GameObject> pending = new List<GameObject> ();

		//Begins from an empty scene
		public static void Reset ()
		{
			GameObject.all.Clear ();
			pending.Clear ();
			Input.held.Clear ();
			Input.axes.Clear ();
			EndInput ();
			Time.timeScale = 1;
			Cursor.visible = true;
			Screen.lockCursor = false;
			RenderSettings.skybox = null;
			SceneManager.active = new Scene ();
			Application.Reset ();
		}

		public static void Hold (KeyCode key) { if (Input.held.Add (key)) Input.down.Add (key); }
		public static void Release (KeyCode key) { if (Input.held.Remove (key)) Input.up.Add (key); }
		public static void SetAxis (string axis, float value) { Input.axes [axis] = value; }

		//Holds the key for one frame
		public static void Press (KeyCode key)
		{
			Hold (key);
			Frame ();
			Release (key);
		}

		//Runs frames: Start once before a behaviour's first Update, then Update, then the pending destroys
		public static void Frame (int count = 1)
		{
			for (int i = 0; i < count; i++) {
				foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started).ToList ()) {
					b.started = true;
					Call (b, "Start");
				}
				foreach (MonoBehaviour b in Behaviours ().Where (b => b.started).ToList ())
					if (b.enabled && b.gameObject.activeInHierarchy)
						Call (b, "Update");
				pending.ForEach (o => o.Remove ());
				pending.Clear ();
				EndInput ();
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			return GameObject.all.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled);
		}

		static void EndInput () { Input.down.Clear (); Input.up.Clear (); }

		internal static void Call (Component target, string method)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (target, null);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		internal static Scene active;
		/// <summary>
		/// Renames the scene at once and builds none of its objects, unlike Unity, which loads the
		/// named scene's objects.
		/// </summary>
		public static void LoadScene (string name)
		{
			//Unloads the objects of the scene it leaves
			GameObject.all.ForEach (Object.Destroy);
			active = new Scene { name = name };
		}
		public static Scene GetActiveScene () { return active; }
	}
}
