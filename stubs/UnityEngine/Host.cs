// Stand-in for the Unity engine: the side that the start (example/) and the tests drive. It is
// not an engine API: it loads the scene, runs frames (scripts' lifecycle, coroutines, animations,
// trigger colliders, destruction at the end of the frame) and holds the input of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<Object> pendingDestroy = new List<Object> ();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		static List<Tuple<int, Action>> later = new List<Tuple<int, Action>> ();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		internal static bool playing;
		internal static int frameCount;
		internal static string dataPath;

		/// <summary>Input of the current frame: the pointer, the keys held and the text typed.</summary>
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static string inputString = string.Empty;

		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		/// <summary>Exceptions thrown by scripts; the engine logs them and goes on.</summary>
		public static List<Exception> errors = new List<Exception> ();

		/// <summary>State of the plug-in stand-ins that a new start clears.</summary>
		public static event Action Resets;

		/// <summary>Every object of the scene, prefabs left out.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where (IsSceneObject).ToList (); }
		}

		static bool IsSceneObject (GameObject o)
		{
			Transform t = o.transform;
			while ((object)t.parent != null)
				t = t.parent;
			return !o.destroyed && !t.gameObject.isAsset;
		}

		/// <summary>Forgets the scene, the assets, time and the plug-ins' state, for a new start.</summary>
		public static void Reset (string persistentDataPath)
		{
			foreach (GameObject o in objects.ToList ())
				o.destroyed = true;
			objects.Clear ();
			coroutines.Clear ();
			pendingDestroy.Clear ();
			assets.Clear ();
			later.Clear ();
			touching.Clear ();
			errors.Clear ();
			keys.Clear ();
			inputString = string.Empty;
			mousePosition = Vector3.zero;
			playing = quit = false;
			frameCount = 0;
			Time.now = 0;
			Time.timeScale = 1;
			dataPath = persistentDataPath;
			Directory.CreateDirectory (dataPath);
			PlayerPrefs.Load ();
			foreach (Type t in typeof (Host).Assembly.GetTypes ())
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (typeof (Object).IsAssignableFrom (f.FieldType) && !f.IsInitOnly && !t.IsGenericTypeDefinition)
						f.SetValue (null, null);
			if (Resets != null)
				Resets ();
		}

		/// <summary>Makes an object a prefab or asset that Resources.Load finds by name.</summary>
		public static void Register (string name, Object asset)
		{
			if (asset is GameObject)
				((GameObject)asset).isAsset = true;
			asset.name = asset.name ?? name;
			assets [name] = asset;
		}

		/// <summary>Loads the scene built so far: its active objects wake.</summary>
		public static void Play ()
		{
			playing = true;
			foreach (GameObject o in objects.ToList ())
				if ((object)o.transform.parent == null)
					Sync (o);
		}

		internal static void Fail (Exception e)
		{
			errors.Add (e);
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>
		/// Brings every script below the object in line with its state: Awake and OnEnable once it
		/// is active and enabled, OnDisable when it stops being so.
		/// </summary>
		internal static void Sync (GameObject o)
		{
			if (!playing || o.destroyed)
				return;
			Wake (o);
			foreach (Coroutine c in coroutines)
				if (!c.owner.gameObject.Live)
					c.done = true;
		}

		static void Wake (GameObject o)
		{
			foreach (Component c in o.components.ToArray ()) {
				var m = c as MonoBehaviour;
				if (m == null || m.destroyed)
					continue;
				if (o.Live && !m.awoken) {
					m.awoken = true;
					m.Call ("Awake", null);
				}
				if (o.Live && m.enabled && !m.onEnabled && !m.destroyed) {
					m.onEnabled = true;
					m.Call ("OnEnable", null);
				} else if (m.onEnabled && !(o.Live && m.enabled)) {
					m.onEnabled = false;
					m.Call ("OnDisable", null);
				}
			}
			Transform t = o.transform;
			for (int i = 0; i < t.childCount; i++)
				Wake (t.GetChild (i).gameObject);
		}

		static IEnumerable<T> Live<T> () where T : Behaviour
		{
			return objects.Where (o => o.Live).SelectMany (o => o.components.OfType<T> ())
				.Where (b => b.enabled && !b.destroyed).ToList ();
		}

		/// <summary>One frame of game time.</summary>
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (Tuple<int, Action> a in later.Where (a => a.Item1 < frameCount).ToList ()) {
				later.Remove (a);
				Guard (a.Item2);
			}
			foreach (MonoBehaviour m in Live<MonoBehaviour> ())
				if (!m.started && m.gameObject.Live) {
					m.started = true;
					m.Call ("Start", null);
				}
			foreach (MonoBehaviour m in Live<MonoBehaviour> ())
				if (m.started && m.gameObject.Live && m.enabled)
					m.Call ("Update", null);
			foreach (Coroutine c in coroutines.ToList ())
				if (!c.done && Ready (c))
					Advance (c);
			foreach (Animation a in Live<Animation> ())
				a.Tick (Time.deltaTime);
			Triggers ();
			foreach (Coroutine c in coroutines.ToList ())
				if (!c.done && c.routine.Current is WaitForEndOfFrame)
					Advance (c);
			coroutines.RemoveAll (c => c.done);
			foreach (Object o in pendingDestroy.ToList ())
				DestroyNow (o);
			pendingDestroy.Clear ();
			inputString = string.Empty;
			frameCount++;
		}

		/// <summary>Runs an action at the start of the next frame.</summary>
		internal static void Later (Action action)
		{
			later.Add (Tuple.Create (frameCount, action));
		}

		static void Guard (Action a)
		{
			try {
				a ();
			} catch (Exception e) {
				Fail (e);
			}
		}

		static bool Ready (Coroutine c)
		{
			object wait = c.routine.Current;
			if (wait is WaitForSeconds)
				return Time.now + 1e-5 >= c.until;
			if (wait is Coroutine)
				return ((Coroutine)wait).done;
			if (wait is WaitForEndOfFrame)
				return false;
			return frameCount > c.frame;
		}

		internal static void Advance (Coroutine c)
		{
			try {
				if (!c.routine.MoveNext ()) {
					c.done = true;
					return;
				}
			} catch (Exception e) {
				c.done = true;
				Fail (e);
				return;
			}
			c.frame = frameCount;
			if (c.routine.Current is WaitForSeconds)
				c.until = Time.now + ((WaitForSeconds)c.routine.Current).seconds;
		}

		static void Triggers ()
		{
			List<Collider> live = objects.Where (o => o.Live).SelectMany (o => o.components.OfType<Collider> ())
				.Where (c => !c.destroyed).ToList ();
			touching.RemoveWhere (p => !live.Contains (p.Item1) || !live.Contains (p.Item2));
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live [i], b = live [j];
					if (!a.isTrigger && !b.isTrigger)
						continue;
					var pair = Tuple.Create (a, b);
					bool meet = a.bounds.Intersects (b.bounds);
					if (meet && touching.Add (pair)) {
						a.gameObject.SendMessage ("OnTriggerEnter", b);
						b.gameObject.SendMessage ("OnTriggerEnter", a);
					} else if (!meet && touching.Remove (pair)) {
						a.gameObject.SendMessage ("OnTriggerExit", b);
						b.gameObject.SendMessage ("OnTriggerExit", a);
					}
				}
		}

		static void DestroyNow (Object o)
		{
			if (o.destroyed)
				return;
			var go = o as GameObject;
			if (go == null) {
				var c = o as Component;
				if (c == null) {
					o.destroyed = true;
					return;
				}
				var m = c as MonoBehaviour;
				if (m != null && m.onEnabled)
					m.Call ("OnDisable", null);
				if (m != null)
					m.StopAllCoroutines ();
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			go.SetActive (false);
			if ((object)go.transform.parent != null)
				go.transform.SetParentLocal (null);
			MarkDestroyed (go);
		}

		static void MarkDestroyed (GameObject go)
		{
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour> ().Where (m => m.awoken).ToList ())
				m.Call ("OnDestroy", null);
			go.destroyed = true;
			objects.Remove (go);
			for (int i = 0; i < go.transform.childCount; i++)
				MarkDestroyed (go.transform.GetChild (i).gameObject);
		}
	}
}
