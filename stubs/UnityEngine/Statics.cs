// Stand-in for UnityEngine's static services (time, input, screen, scenes, saved preferences,
// resources, logging, immediate-mode GUI): only the members the game's scripts and the start call.
// Members marked "host" are not Unity's: the start and the tests use them to play the device's part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
		public static int frameCount;
		public static float fixedDeltaTime { get { return Engine.FixedStep; } }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static string loadedLevelName = "";
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>Takes effect after the current frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public static class Input
	{
		static bool held, down, up;
		static readonly HashSet<string> keys = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }

		/// <summary>Host: button 0 goes down for the next frame and stays held.</summary>
		public static void Press() { held = down = true; }
		/// <summary>Host: button 0 comes up for the next frame.</summary>
		public static void Release() { held = false; up = true; }
		/// <summary>Host: a key, by Unity's name, pressed for the next frame.</summary>
		public static void PressKey(string name) { keys.Add(name); }
		/// <summary>Host: an axis keeps this value until set again.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }
		/// <summary>Host: nothing held, pressed or set.</summary>
		public static void Reset() { held = down = up = false; keys.Clear(); axes.Clear(); }

		internal static void EndFrame() { down = up = false; keys.Clear(); }
	}

	/// <summary>Kept in a file in the folder the program runs in, so progress stays between runs.</summary>
	public static class PlayerPrefs
	{
		public const string FileName = "game.prefs";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			return values;
		}

		static void Write(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(FileName, lines);
		}

		public static bool HasKey(string key) { return Read().ContainsKey(key); }
		public static int GetInt(string key) { string v; int i; return Read().TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
		public static void SetInt(string key, int value) { Write(key, value.ToString()); }
		public static string GetString(string key) { string v; return Read().TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { Write(key, value); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static Object Load(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }
		/// <summary>Host: what Load returns under this name, every time.</summary>
		public static void Add(string path, Object asset) { assets[path] = asset; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Rects count y from the top of the screen. What was drawn in the last frame stays readable.</summary>
	public static class GUI
	{
		public struct Drawn
		{
			public string kind, text;
			public Rect rect;
		}

		internal static readonly List<Drawn> drawn = new List<Drawn>();
		/// <summary>Host: the buttons and labels of the last frame.</summary>
		public static IList<Drawn> Last { get { return drawn.AsReadOnly(); } }

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(new Drawn { kind = "Label", text = text, rect = position }); }
		public static void Label(Rect position, string text) { Label(position, text, null); }

		/// <summary>True in the frame the pointer is released inside it.</summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add(new Drawn { kind = "Button", text = image == null ? "" : image.name, rect = position });
			Vector3 p = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(p.x, Screen.height - p.y));
		}
	}
}
