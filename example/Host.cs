// The host's input side: runs frames of 1/60 s and turns typed commands into the device's pointer,
// keys and contacts, and prints what the game shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 1f / 60;
	static bool registered;

	/// <summary>Registers the scenes and loads "MainMenu".</summary>
	public static void Start()
	{
		if (!registered) Scenes.Register();
		registered = true;
		Application.LoadLevel("MainMenu");
		Engine.Frame(FrameTime);
	}

	/// <summary>An active object of the scene by that name, else an inactive one; "Parent/Name" picks the one under Parent.</summary>
	public static GameObject Named(string path)
	{
		int slash = path.LastIndexOf('/');
		string name = path.Substring(slash + 1), parent = slash < 0 ? null : path.Substring(0, slash);
		Func<GameObject, bool> match = o => o.name == name && (parent == null || (o.transform.parent != null && o.transform.parent.name == parent));
		return Engine.Objects.FirstOrDefault(o => match(o) && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(match);
	}

	public static void Wait(float seconds)
	{
		int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001f);
		for (int i = 0; i < frames; i++) Engine.Frame(FrameTime);
	}

	/// <summary>Where a GUITexture's screen rect has its centre, or where the main camera sees an object.</summary>
	public static Vector3 ScreenPoint(GameObject go)
	{
		GUITexture g = go.guiTexture;
		if (g != null)
		{
			Rect r = g.GetScreenRect();
			return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	/// <summary>Presses at the point, then releases it the next frame.</summary>
	public static void Tap(Vector3 point)
	{
		Input.mousePosition = point;
		Input.Press();
		Engine.Frame(FrameTime);
		Input.Release();
		Engine.Frame(FrameTime);
	}

	/// <summary>Runs one command; false when it names no object there or is not known.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		Console.WriteLine("> " + line);
		string cmd = w[0];
		if (cmd == "click" && w.Length == 3) Tap(new Vector3(Number(w[1]), Number(w[2]), 0));
		else if (cmd == "release" && w.Length == 1) { Input.Release(); Engine.Frame(FrameTime); }
		else if (cmd == "key" && w.Length >= 2) { Input.PressKey(string.Join(" ", w.Skip(1))); Engine.Frame(FrameTime); }
		else if (cmd == "axis" && w.Length == 3) Input.SetAxis(w[1], Number(w[2]));
		else if (cmd == "wait" && w.Length == 2) Wait(Number(w[1]));
		else if (cmd == "screen" && w.Length == 1) Screen();
		else if ((cmd == "tap" || cmd == "hold" || cmd == "show") && w.Length >= 2)
		{
			string name = string.Join(" ", w.Skip(1));
			GameObject go = Named(name);
			if (go == null) return Say("no object named " + name);
			if (cmd == "show")
			{
				Show(go);
				return true;
			}
			Vector3 point = ScreenPoint(go);
			// A device is pressed only on its screen.
			if (point.z < 0 || !new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height).Contains(point)) return Say(name + " is off screen");
			if (cmd == "tap") Tap(point);
			else
			{
				Input.mousePosition = point;
				Input.Press();
				Engine.Frame(FrameTime);
			}
		}
		else if ((cmd == "touch" || cmd == "send") && w.Length == 3)
		{
			GameObject a = Named(w[1]);
			if (a == null) return Say("no object named " + w[1]);
			if (cmd == "send") a.SendMessage(w[2]);
			else
			{
				GameObject b = Named(w[2]);
				if (b == null) return Say("no object named " + w[2]);
				// An inactive object has no collider, so nothing touches it.
				if (!a.activeInHierarchy || !b.activeInHierarchy) return Say((a.activeInHierarchy ? w[2] : w[1]) + " is inactive: no contact");
				Physics.Contact(a, b);
			}
			Engine.Frame(FrameTime);
		}
		else return Say("unknown command: " + line);
		return true;
	}

	static bool Say(string message)
	{
		Console.WriteLine(message);
		return false;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The time scale and volume; each active GUITexture inside the screen, back to front; then what GUI.Label and GUI.Button drew.</summary>
	static void Screen()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + " timeScale=" + Time.timeScale + " volume=" + AudioListener.volume);
		Rect screen = new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height);
		foreach (GameObject o in Engine.Objects.Where(o => o.guiTexture != null && o.activeInHierarchy).OrderBy(o => o.transform.position.z))
		{
			GUITexture g = o.guiTexture;
			Rect r = g.GetScreenRect();
			if (r.x + r.width > 0 && r.x < screen.width && r.y + r.height > 0 && r.y < screen.height)
				Console.WriteLine("  " + o.name + " z=" + o.transform.position.z + " " + r + " " + (g.texture == null ? "" : g.texture.name) + " alpha=" + g.color.a);
		}
		foreach (GUI.Drawn d in GUI.Last) Console.WriteLine("  " + d.kind + " " + d.rect + " " + d.text);
	}

	/// <summary>An object's state, what the scripts set on its engine components, and its scripts' public fields and properties.</summary>
	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + " active=" + go.activeInHierarchy + " position=" + go.transform.position + " rotation=" + go.transform.rotation + " scale=" + go.transform.localScale);
		foreach (Component c in go.GetComponents<Component>())
		{
			string state = State(c);
			if (state != null) Console.WriteLine("  " + c.GetType().Name + " " + state);
		}
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			Type t = mb.GetType();
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
				if (f.DeclaringType.Assembly == t.Assembly) Console.WriteLine("  " + t.Name + "." + f.Name + " = " + Text(f.GetValue(f.IsStatic ? null : mb)));
			foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (p.DeclaringType.Assembly == t.Assembly) Console.WriteLine("  " + t.Name + "." + p.Name + " = " + Text(p.GetValue(mb)));
		}
	}

	/// <summary>What the scripts set on an engine component; null for a script or a transform.</summary>
	static string State(Component c)
	{
		Rigidbody body = c as Rigidbody;
		if (body != null) return "velocity=" + body.velocity + " drag=" + body.drag + " isKinematic=" + body.isKinematic;
		WheelCollider wheel = c as WheelCollider;
		if (wheel != null) return "motorTorque=" + wheel.motorTorque + " brakeTorque=" + wheel.brakeTorque + " steerAngle=" + wheel.steerAngle + " rpm=" + wheel.rpm;
		if (c is Collider) return "isTrigger=" + ((Collider)c).isTrigger;
		if (c is AudioSource) return "isPlaying=" + ((AudioSource)c).isPlaying;
		if (c is Light) return "enabled=" + ((Light)c).enabled + " intensity=" + ((Light)c).intensity;
		Renderer renderer = c as Renderer;
		if (renderer != null)
		{
			Material m = renderer.sharedMaterial; // reading .material would copy it
			return m == null ? "material=null" : "material=" + m.name + " mainTexture=" + Text(m.mainTexture) + " shader=" + Text(m.shader);
		}
		GUITexture g = c as GUITexture;
		if (g != null) return "enabled=" + g.enabled + " texture=" + Text(g.texture) + " pixelInset=" + g.pixelInset + " alpha=" + g.color.a;
		if (c is GUIText) return "text=" + ((GUIText)c).text;
		return null;
	}

	static string Text(object value)
	{
		Array array = value as Array;
		if (array != null) return "[" + string.Join(", ", array.Cast<object>().Select(Text)) + "]";
		return value == null ? "null" : value.ToString();
	}
}
