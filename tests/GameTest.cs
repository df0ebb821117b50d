// Each test starts as a fresh start of the game would: no saved preferences, the statics of the
// game and of the engine as they first were, and "MainMenu" loaded. Tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	static Dictionary<FieldInfo, object> firstStatics;
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		if (firstStatics == null)
		{
			firstStatics = new Dictionary<FieldInfo, object>();
			foreach (Assembly a in new Assembly[] { typeof(JControlledCar).Assembly, typeof(GameObject).Assembly })
				foreach (Type t in a.GetTypes())
					if (!t.ContainsGenericParameters)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
							if (!f.IsLiteral && !f.IsInitOnly) firstStatics[f] = f.GetValue(null);
		}
		Engine.Clear();
		foreach (KeyValuePair<FieldInfo, object> kv in firstStatics) kv.Key.SetValue(null, kv.Value);
		Input.Reset();
		File.Delete(PlayerPrefs.FileName);
		Console.SetOut(log);
		Host.Start();
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>What the game printed so far.</summary>
	protected string Log { get { return log.ToString(); } }

	protected static void Run(params string[] commands)
	{
		foreach (string c in commands) Assert.True(Host.Run(c), c);
	}

	protected static GameObject Named(string name) { return Host.Named(name); }

	protected static T Script<T>(string name) where T : Component { return Named(name).GetComponent<T>(); }

	protected static bool OnScreen(string name)
	{
		GameObject go = Named(name);
		Rect r = go.guiTexture.GetScreenRect();
		return go.activeInHierarchy && r.x >= 0 && r.y >= 0 && r.x + r.width <= Screen.width && r.y + r.height <= Screen.height;
	}
}
