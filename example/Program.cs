// Example host: does the engine's part for the game. It builds the scenes from the scene table,
// runs frames and hands on a player's taps and keys read from standard input, one command a line
// (see README), and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	private const float FRAME = 1.0f / 30;
	
	public static void Main()
	{
		Start();
		Console.WriteLine(Show());
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0)
			{
				Console.WriteLine(Run(line));
			}
		}
		PlayerPrefs.Save();
	}
	
	public static void Start()
	{
		Screen.width = 960;
		Screen.height = 640;
		Application.platform = RuntimePlatform.Android;
		Engine.SceneLoader = Scenes.Build;
		Application.LoadLevel("SplashScreenScene");
		Settle();
	}
	
	/// <summary>
	/// Carries out one command and answers the screen, or what was wrong with the command.
	/// </summary>
	public static string Run(string line)
	{
		string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		string argument = words.Length > 1 ? words[1] : "";
		KeyCode key;
		float seconds;
		if (words[0] == "tap" && Find(argument) != null)
		{
			Tap(argument);
		}
		else if (words[0] == "key" && Enum.TryParse(argument, out key) && key != KeyCode.None)
		{
			Key(key);
		}
		else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			Wait(seconds);
		}
		else
		{
			return "Unknown command or name: " + line;
		}
		return Show();
	}
	
	public static GUIQuadObj Find(string name)
	{
		return UnityEngine.Object.FindSceneObjectsOfType(typeof(GUIQuadObj)).Cast<GUIQuadObj>().FirstOrDefault(q => q.gameObject.name == name);
	}
	
	/// <summary>
	/// Presses and releases the mouse at the centre of the named quad, a frame each.
	/// </summary>
	public static void Tap(string name)
	{
		GUIQuadObj quad = Find(name);
		Engine.MousePosition = new Vector3(quad.mLocation.x, Screen.height - quad.mLocation.y, 0);
		Engine.MouseHeld = true;
		Engine.Frame(FRAME);
		Engine.MouseHeld = false;
		Engine.Frame(FRAME);
		Settle();
	}
	
	public static void Key(KeyCode key)
	{
		Engine.KeyReleased = key;
		Engine.Frame(FRAME);
		Settle();
	}
	
	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / FRAME); i > 0 && !Engine.HasQuit; i--)
		{
			Engine.Frame(FRAME);
		}
		Settle();
	}
	
	/// <summary>
	/// Runs frames until no scene load is pending and every new component has started.
	/// </summary>
	private static void Settle()
	{
		while (!Engine.HasQuit && (Engine.LoadPending || !Engine.AllStarted))
		{
			Engine.Frame(FRAME);
		}
	}
	
	/// <summary>
	/// The scene's name, each enabled text and each visible quad, with their positions.
	/// </summary>
	public static string Show()
	{
		StringBuilder screen = new StringBuilder("== " + Engine.LoadedLevel + (Engine.HasQuit ? " (quit)" : ""));
		foreach (GUIManager manager in UnityEngine.Object.FindSceneObjectsOfType(typeof(GUIManager)))
		{
			foreach (GUITextObj text in manager.ptrTextMgr.texts.Where(t => t.Enabled))
			{
				screen.Append(string.Format("\ntext \"{0}\" at {1}", text.Text.Replace("\n", "\\n"), text.Location));
			}
		}
		foreach (GUIQuadObj quad in UnityEngine.Object.FindSceneObjectsOfType(typeof(GUIQuadObj)).Cast<GUIQuadObj>().Where(q => q.mVisible))
		{
			screen.Append(string.Format("\nquad {0} at {1}", quad.gameObject.name, quad.mLocation));
		}
		return screen.ToString();
	}
}
