// Stand-in for the Unity engine's object model (Object, GameObject, components, Transform): only the
// members the game's scripts call, behaving as Unity does where they rely on it. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy (Object obj)
		{
			if (!IsNull (obj))
				Host.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			// Marks the root of the target's hierarchy; Unity applies DontDestroyOnLoad only to
			// root objects and warns for others.
			go.transform.Root ().gameObject.keep = true;
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			source.Copy (map, null);
			foreach (Object made in map.Values)
				made.Remap (map);
			return (T)map[original];
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// The rotation is ignored here; Unity gives the copy that rotation.
			T copy = Instantiate (original);
			(copy as GameObject ?? ((Component)(Object)copy).gameObject).transform.position = position;
			return copy;
		}

		internal virtual Object Clone ()
		{
			// Copies every field, private ones included; Unity's Instantiate copies serialized
			// fields only, so the other fields start at their initial values there.
			return (Object)MemberwiseClone ();
		}

		/// <summary>Points the copy's references to parts of the original at the copy's own parts.</summary>
		void Remap (Dictionary<Object, Object> map)
		{
			for (Type t = GetType (); t != typeof (Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue (this);
					Object o = value as Object;
					// Only fields holding one Object or an Object array are remapped here; Unity
					// also remaps references inside serialized lists.
					if ((object)o != null && map.ContainsKey (o))
						f.SetValue (this, map[o]);
					Object[] array = value as Object[];
					if (array != null) {
						array = (Object[])array.Clone ();
						for (int i = 0; i < array.Length; i++)
							if ((object)array[i] != null && map.ContainsKey (array[i]))
								array[i] = map[array[i]];
						f.SetValue (this, array);
					}
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true;
		internal bool keep;
		bool active = true;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new RectTransform ();
			transform.gameObject = this;
			components.Add (transform);
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && inScene && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Only stores the flag; Unity also runs OnEnable or OnDisable on the object's scripts
			// when this changes its active state.
			active = value;
		}

		public bool CompareTag (string value)
		{
			return tag == value;
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return c as T;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			return c;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
				Host.behaviours.Add (b);
		}

		/// <summary>Calls the named method, private or public, on each script of this object.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null)
					Host.Call (b, methodName, value);
			}
		}

		internal GameObject Copy (Dictionary<Object, Object> map, Transform parent)
		{
			// The copy keeps the original's name; Unity names it with "(Clone)" appended.
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			map[this] = copy;
			map[transform] = copy.transform;
			Transform.CopyInto (transform, copy.transform);
			copy.transform.SetParent (parent, false);
			foreach (Component c in components) {
				if (c == transform)
					continue;
				Component made = (Component)c.Clone ();
				map[c] = made;
				copy.Attach (made);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (map, copy.transform);
			return copy;
		}

		internal void MarkDestroyed ()
		{
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.MarkDestroyed ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string value)
		{
			return gameObject.CompareTag (value);
		}

		public void SendMessage (string methodName, object value = null)
		{
			gameObject.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		internal override Object Clone ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone ();
			copy.awake = copy.started = false;
			return copy;
		}

		/// <summary>Runs up to the first yield now; each yield resumes at the next frame.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Host.coroutines.Add (new Host.Routine { owner = this, routine = routine, frame = Host.frameCount });
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			// Adds positions only; Unity's world position also applies the parents' rotation and
			// scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent (value, true); } }
		public int childCount { get { return children.Count; } }

		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add (this);
			if (worldPositionStays)
				position = world;
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public Transform FindChild (string name)
		{
			return children.Find (c => c.name == name);
		}

		public void SetSiblingIndex (int index)
		{
			if (parentTransform == null)
				return;
			List<Transform> siblings = parentTransform.children;
			siblings.Remove (this);
			siblings.Insert (Math.Max (0, Math.Min (index, siblings.Count)), this);
		}

		public void Translate (Vector3 translation)
		{
			position = position + translation;
		}

		internal Transform Root ()
		{
			return parentTransform == null ? this : parentTransform.Root ();
		}

		internal static void CopyInto (Transform from, Transform to)
		{
			to.localPosition = from.localPosition;
			to.localScale = from.localScale;
			RectTransform a = from as RectTransform, b = to as RectTransform;
			b.sizeDelta = a.sizeDelta;
			b.anchorMin = a.anchorMin;
			b.anchorMax = a.anchorMax;
		}
	}

	/// <summary>Every object of the stand-in carries one. The anchored position is the local
	/// position, as in Unity under a parent of zero size.</summary>
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta, anchorMin, anchorMax;

		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}
	}
}
