// Stand-in for the Unity engine's value types, assets and audio that src/ names. Nothing is drawn
// or heard: a played clip prints its name.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		
		public static Vector2 zero
		{
			get { return new Vector2(0, 0); }
		}
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}
		
		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}
		
		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}
		
		public override bool Equals(object other)
		{
			return other is Vector2 && this == (Vector2)other;
		}
		
		public override int GetHashCode()
		{
			return HashCode.Combine(x, y);
		}
		
		public override string ToString()
		{
			return string.Format("({0}, {1})", x, y);
		}
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a = 1.0f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
	
	/// <summary>
	/// The touch that the GUI kit hands to onGUIDown and onGUIUp; y runs up from the bottom.
	/// </summary>
	public struct iPhoneTouch
	{
		public Vector2 position;
	}
	
	public enum TextAlignment
	{
		Left,
		Center
	}
	
	public enum TextAnchor
	{
		MiddleLeft,
		MiddleCenter
	}
	
	public enum TextureFormat
	{
		RGB24
	}
	
	public class Font : Object
	{
	}
	
	public class TextAsset : Object
	{
		public byte[] bytes;
	}
	
	public class AudioClip : Object
	{
	}
	
	public class Texture2D : Object
	{
		public int width;
		public int height;
		public byte[] data;
		
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
		
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}
		
		/// <summary>
		/// Keeps the bytes (nothing is decoded) and answers whether there were any.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			this.data = data;
			return data != null && data.Length > 0;
		}
	}
	
	public class Material : Object
	{
		public Texture2D mainTexture;
	}
	
	/// <summary>
	/// Downloads are not made here: nothing in the game calls these members.
	/// </summary>
	public class WWW
	{
		public string url;
		
		public WWW(string url)
		{
			this.url = url;
		}
		
		public bool isDone
		{
			get { throw new NotSupportedException("No network in this stand-in: " + url); }
		}
		
		public void LoadImageIntoTexture(Texture2D texture)
		{
			throw new NotSupportedException("No network in this stand-in: " + url);
		}
	}
	
	public class WaitForSeconds
	{
		public float seconds;
		
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
	
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		
		public void Play()
		{
			isPlaying = true;
		}
		
		public void Pause()
		{
			isPlaying = false;
		}
		
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("Sound: " + clip.name);
		}
	}
	
	public static class AudioListener
	{
		public static float volume;
	}
	
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type requiredType;
		
		public RequireComponent(Type requiredType)
		{
			this.requiredType = requiredType;
		}
	}
}
