// Stand-in for Unity's UI and event types: only the members the game's scripts call. Not Unity
// itself.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		internal List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			listeners.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public Material material = new Material ();
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Text : Graphic
	{
		public string text = "";
		public Font font;
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();

		/// <summary>
		/// Copies listeners added with AddListener too; Unity's Instantiate carries over only
		/// persistent listeners.
		/// </summary>
		internal override Object Clone ()
		{
			Button copy = (Button)base.Clone ();
			copy.onClick = new UnityEvent ();
			copy.onClick.listeners.AddRange (onClick.listeners);
			return copy;
		}
	}
}
