// Stand-in for the Unity engine's animation, sound, sprites, textures and web requests: no renderer
// and no speaker, only the state the game's scripts set and read. Not Unity itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		internal override Object Clone ()
		{
			Animator copy = (Animator)base.Clone ();
			copy.bools = new Dictionary<string, bool> (bools);
			return copy;
		}

		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}
	}

	/// <summary>Keeps the clip last played; the animation events are called by the host.</summary>
	public class Animation : Behaviour
	{
		string playing;

		/// <summary>Does nothing on an inactive object, as in Unity.</summary>
		public bool Play (string clip)
		{
			if (!gameObject.activeInHierarchy)
				return false;
			playing = clip;
			return true;
		}

		public bool IsPlaying (string clip)
		{
			return playing == clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void Pause ()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object
	{
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color = Color.white;
		public int sortingOrder;
		public Material material = new Material ();
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public enum TextureFormat
	{
		RGB24,
		RGBA32
	}

	/// <summary>RGB pixels; with no renderer the screen it reads stays blank.</summary>
	public class Texture2D : Texture
	{
		byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipmap = false)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			using (MemoryStream stream = new MemoryStream ()) {
				new ImageWriter ().WritePng (pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, stream);
				return stream.ToArray ();
			}
		}
	}

	/// <summary>The download is done in the constructor; http_proxy is followed.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		readonly byte[] bytes = new byte[0];

		public string text { get; private set; }
		public string error { get; private set; }

		public WWW (string url)
		{
			text = "";
			try {
				HttpResponseMessage response = client.GetAsync (url).GetAwaiter ().GetResult ();
				response.EnsureSuccessStatusCode ();
				bytes = response.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ();
				text = System.Text.Encoding.UTF8.GetString (bytes);
			} catch (Exception e) {
				error = e.Message;
			}
		}

		/// <summary>The image in the bytes, or null when they hold none.</summary>
		public Texture2D texture {
			get {
				try {
					ImageResult image = ImageResult.FromMemory (bytes);
					return new Texture2D (image.Width, image.Height);
				} catch (Exception) {
					return null;
				}
			}
		}
	}

	public class WaitForEndOfFrame
	{
	}
}
