// Stand-in for the Unity engine's static services that src/ calls: Application, Screen, Time,
// Input, Debug, Random, Mathf. Browser and store are hosts, so OpenURL only prints the URL.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android
	}
	
	public enum KeyCode
	{
		None,
		Escape,
		Menu
	}
	
	public static class Application
	{
		public static RuntimePlatform platform;
		
		/// <summary>
		/// The scene is built at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
		
		public static void Quit()
		{
			Engine.HasQuit = true;
			PlayerPrefs.Save();
		}
		
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}
	
	public static class Screen
	{
		public static int width;
		public static int height;
		public static int sleepTimeout;
	}
	
	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		
		public static float time
		{
			get { return (float)now; }
		}
	}
	
	public static class Input
	{
		public static iPhoneTouch[] touches = new iPhoneTouch[0];
		public static Vector3 mousePosition;
		private static bool held;
		private static bool down;
		private static bool up;
		private static KeyCode keyUp;
		
		internal static void Apply()
		{
			down = Engine.MouseHeld && !held;
			up = !Engine.MouseHeld && held;
			held = Engine.MouseHeld;
			mousePosition = Engine.MousePosition;
			keyUp = Engine.KeyReleased;
			Engine.KeyReleased = KeyCode.None;
		}
		
		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}
		
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}
		
		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
		
		public static bool GetKeyUp(KeyCode key)
		{
			return key == keyUp;
		}
	}
	
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
	
	public static class Random
	{
		private static System.Random rng = new System.Random();
		
		/// <summary>
		/// The maximum is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return rng.Next(min, max);
		}
	}
	
	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
		
		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}
}
