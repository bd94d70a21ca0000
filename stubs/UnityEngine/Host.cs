// Stand-in for the Unity player loop: the stand-in's own class, not Unity API. It keeps the scene
// list and runs one frame at a time; a program or a test hands in taps and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Routine> coroutines = new List<Routine> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static int pendingLevel = -1;
		internal static int frameCount;

		/// <summary>URLs that Application.OpenURL was handed, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string> ();
		public static bool QuitCalled;

		/// <summary>Adds a scene to the build list: its name and the builder that creates its objects.</summary>
		public static void AddScene (string name, Action builder)
		{
			scenes.Add (new KeyValuePair<string, Action> (name, builder));
		}

		/// <summary>Forgets every object, scene and pending load, for a fresh start.</summary>
		public static void Reset ()
		{
			foreach (GameObject o in objects)
				o.MarkDestroyed ();
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			destroyQueue.Clear ();
			scenes.Clear ();
			OpenedUrls.Clear ();
			QuitCalled = false;
			Input.heldLastFrame.Clear ();
			pendingLevel = -1;
			Time.timeScale = 1;
		}

		/// <summary>Keeps the object out of the scene, as a prefab asset is: Instantiate makes live copies.</summary>
		public static GameObject MakePrefab (GameObject prefab)
		{
			foreach (GameObject o in objects)
				if (o.transform.Root () == prefab.transform)
					o.inScene = false;
			return prefab;
		}

		/// <summary>A player's tap on a button: it clicks only while interactable and shown.</summary>
		public static void Tap (Button button)
		{
			if (button.interactable && button.gameObject.activeInHierarchy)
				button.onClick.Invoke ();
		}

		internal static void Load (string name)
		{
			int index = scenes.FindIndex (s => string.Equals (s.Key, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				throw new ArgumentException ("Scene '" + name + "' is not in the build list");
			pendingLevel = index;
		}

		internal static void Load (int index)
		{
			Load (scenes[index].Key);
		}

		public static void Frame ()
		{
			frameCount++;
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject o in objects.ToArray ())
					if (!o.transform.Root ().gameObject.keep)
						o.MarkDestroyed ();
				Sweep ();
				Application.loadedLevel = level;
				Application.loadedLevelName = scenes[level].Key;
				scenes[level].Value ();
			}
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (!b.awake && b.gameObject.activeInHierarchy) {
					b.awake = true;
					Call (b, "Awake", null);
				}
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (b.awake && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					IEnumerator routine = Call (b, "Start", null) as IEnumerator;
					if (routine != null)
						b.StartCoroutine (routine);
				}
			// As in Unity, a timeScale of 0 stops the fixed steps and the physics.
			Time.deltaTime = 0.02f * Time.timeScale;
			if (Time.timeScale > 0) {
				Each ("FixedUpdate");
				Physics2D.Step (Time.deltaTime);
			}
			Each ("Update");
			foreach (Routine r in coroutines.ToArray ())
				if (r.frame < frameCount && !r.owner.destroyed && !r.routine.MoveNext ())
					coroutines.Remove (r);
			foreach (Object o in destroyQueue.ToArray ()) {
				GameObject go = o as GameObject;
				if (go != null)
					go.MarkDestroyed ();
				else
					o.destroyed = true;
			}
			destroyQueue.Clear ();
			Sweep ();
			Input.heldLastFrame.Clear ();
			Input.heldLastFrame.UnionWith (Input.heldKeys);
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++)
				Frame ();
		}

		static void Each (string method)
		{
			foreach (MonoBehaviour b in behaviours.ToArray ())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call (b, method, null);
		}

		/// <summary>Drops what is destroyed from the scene and from its parent.</summary>
		static void Sweep ()
		{
			objects.RemoveAll (o => o.destroyed);
			behaviours.RemoveAll (b => b.destroyed);
			coroutines.RemoveAll (r => r.owner.destroyed);
			foreach (GameObject o in objects) {
				o.components.RemoveAll (c => c.destroyed);
				o.transform.children.RemoveAll (c => c.destroyed);
			}
		}

		internal static object Call (MonoBehaviour target, string name, object value)
		{
			Type type = target.GetType ();
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method == null)
				return null;
			try {
				return method.Invoke (target, method.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				return null;
			}
		}
	}
}
