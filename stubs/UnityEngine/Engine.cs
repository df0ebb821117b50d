// Stand-in for the Unity player's run loop, with the rules the game's scripts rely on: a scene's
// objects all exist before any Awake; Awake once, when an object is first active; Start before a
// script's first Update; then each frame FixedUpdate and the wheel step (0.02 s steps of scaled
// time), Update, coroutines, Invoke timers, LateUpdate, OnGUI; Destroy and scene loads at the end
// of the frame.
// Not part of Unity's API: the host (the start, the tests) registers scenes and runs frames here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FixedStep = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static bool building;
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static float fixedTime;

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
		}

		/// <summary>The objects of the loaded scene, in the order they were made.</summary>
		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Runs one frame of the given length, then any scene load asked for during it.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			RunStarts();
			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (fixedTime >= FixedStep)
			{
				fixedTime -= FixedStep;
				Time.deltaTime = FixedStep;
				Broadcast("FixedUpdate");
				Physics.Step(FixedStep);
			}
			Time.deltaTime = frameDelta;
			RunStarts();
			Broadcast("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.resumeFrame > Time.frameCount || co.resumeTime > Time.time) continue;
				Step(co);
				if (co.done) coroutines.Remove(co);
			}
			foreach (Pending p in invokes.ToArray())
			{
				if (p.at > Time.time) continue;
				invokes.Remove(p);
				if (p.owner == null || !p.owner.gameObject.activeInHierarchy) continue;
				Call(p.owner, p.method, null);
			}
			Broadcast("LateUpdate");
			GUI.drawn.Clear();
			Broadcast("OnGUI");
			FlushDestroyed();
			Input.EndFrame();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>Destroys every object of the old scene, then builds the one registered under the name.</summary>
		internal static void Load(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Clear();
			Application.loadedLevelName = name;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy) AwakenOwn(o);
		}

		/// <summary>Empties the world: no scene, no timers, no pending load.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects) Kill(o);
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			pendingLevel = null;
			GUI.drawn.Clear();
		}

		internal static void Awaken(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			AwakenOwn(go);
			foreach (GameObject child in go.children.ToArray()) Awaken(child);
		}

		static void AwakenOwn(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.awoken || !(c is MonoBehaviour) || !go.activeInHierarchy) continue;
				c.awoken = true;
				Call((MonoBehaviour)c, "Awake", null);
			}
		}

		static void RunStarts()
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.started || !mb.awoken || !mb.enabled || !o.activeInHierarchy) continue;
					mb.started = true;
					Call(mb, "Start", null);
				}
		}

		static void Broadcast(string method)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed || !mb.enabled || !o.activeInHierarchy || !mb.started) continue;
					Call(mb, method, null);
				}
		}

		/// <summary>Calls a script method by name, private or public, as Unity does; an exception is logged and the frame goes on.</summary>
		internal static object Call(MonoBehaviour mb, string method, object arg)
		{
			MethodInfo m = Find(mb.GetType(), method, arg != null);
			if (m == null) return null;
			try
			{
				object result = m.Invoke(mb, arg != null ? new object[] { arg } : null);
				if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + mb.GetType().Name + "." + method + ")");
				return null;
			}
		}

		internal static MethodInfo Find(Type type, string method, bool oneArg)
		{
			string key = type.FullName + "." + method + oneArg;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == (oneArg ? 1 : 0)) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static void Step(Coroutine co)
		{
			if (co.owner.destroyed || !co.routine.MoveNext())
			{
				co.done = true;
				return;
			}
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.resumeFrame = Time.frameCount + 1;
			co.resumeTime = wait != null ? Time.time + wait.seconds : 0;
		}

		internal static void StopCoroutinesBelow(GameObject go)
		{
			coroutines.RemoveAll(c => Below(c.owner.gameObject, go));
		}

		static bool Below(GameObject o, GameObject root)
		{
			for (; o != null; o = o.parentObject) if (o == root) return true;
			return false;
		}

		static void FlushDestroyed()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o.destroyed) continue; // destroyed already: nothing more to do
				GameObject go = o as GameObject;
				if (go != null)
				{
					if (go.parentObject != null) go.parentObject.children.Remove(go);
					Kill(go);
				}
				else
				{
					Component c = (Component)o;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
			objects.RemoveAll(o => o.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(p => p.owner.destroyed);
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (GameObject child in go.children) Kill(child);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int resumeFrame;
		internal float resumeTime;
	}

	public class YieldInstruction {}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
