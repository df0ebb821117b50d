// Stand-in for UnityEngine's object model (Object, GameObject, Component, Transform, MonoBehaviour):
// only the members the game's scripts and the start call. Run rules live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>Clones a GameObject, or a component's GameObject, with its children and components.</summary>
		public static Object Instantiate(Object original)
		{
			Component c = original as Component;
			GameObject source = c != null ? c.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = source.Clone(null, map);
			clone.name = source.name + "(Clone)";
			// References into the copied hierarchy point at the copies, as in Unity.
			foreach (Object copy in map.Values)
				for (Type t = copy.GetType(); copy is Component && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = f.GetValue(copy) as Object;
						if ((object)value != null && map.ContainsKey(value) && !f.IsInitOnly) f.SetValue(copy, map[value]);
					}
			Engine.Awaken(clone);
			return c != null ? clone.components[source.components.IndexOf(c)] : clone;
		}
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { if ((object)o != null) Engine.destroyQueue.Add(o); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parentObject;
		bool selfActive = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !destroyed && (parentObject == null || parentObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		/// <summary>
		/// Only Awake runs on activation and coroutines stop on deactivation; OnEnable and
		/// OnDisable are not sent here, unlike Unity, which calls them when an object's active
		/// state changes.
		/// </summary>
		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			selfActive = value;
			if (value) Engine.Awaken(this);
			else Engine.StopCoroutinesBelow(this);
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (GameObject child in children) child.SetActiveRecursively(value);
			SetActive(value);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Awaken(this);
			return c;
		}
		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) found.Add((T)c);
			return found.ToArray();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		/// <summary>Only active objects of the loaded scene are found.</summary>
		public static GameObject Find(string name)
		{
			// The name is matched whole, so a path such as "a/b" finds nothing here, whereas
			// Unity's Find walks the hierarchy for a path.
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Calls the method on every script of this object, as Unity's SendMessage.</summary>
		public void SendMessage(string methodName, object arg = null)
		{
			// A method no script has is skipped silently here, while Unity's SendMessage logs an
			// error by default when no receiver exists.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call((MonoBehaviour)c, methodName, arg);
		}

		internal GameObject Clone(GameObject parent, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(name);
			map[this] = clone;
			clone.tag = tag;
			clone.selfActive = selfActive;
			clone.parentObject = parent;
			if (parent != null) parent.children.Add(clone);
			clone.transform.Copy(transform);
			map[transform] = clone.transform;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				// Every field is copied as is, private ones included, and arrays and lists end up
				// shared with the original, while Unity's Instantiate copies serialized fields and
				// gives the copy its own arrays and lists.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.Name.Contains("<gameObject>") && !f.IsInitOnly) f.SetValue(copy, f.GetValue(c));
				copy.gameObject = clone;
				copy.awoken = false;
				clone.components.Add(copy);
				map[c] = copy;
			}
			foreach (GameObject child in children.ToArray()) child.Clone(clone, map);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Light light { get { return gameObject.light; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this, routine = routine };
			Engine.Step(co);
			if (!co.done) Engine.coroutines.Add(co);
			return co;
		}
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Time.time + time });
		}
	}

	public class Transform : Component
	{
		Vector3 localPos, scale = Vector3.one;
		Quaternion localRot = Quaternion.identity;

		public Transform parent
		{
			get { return gameObject.parentObject == null ? null : gameObject.parentObject.transform; }
			// World position and rotation are kept but the local scale is left as it was, while
			// Unity's parent setter also adjusts the local scale to keep the world scale.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (gameObject.parentObject != null) gameObject.parentObject.children.Remove(gameObject);
				gameObject.parentObject = value == null ? null : value.gameObject;
				if (value != null) value.gameObject.children.Add(gameObject);
				position = p;
				rotation = r;
			}
		}
		public Transform GetChild(int i) { return gameObject.children[i].transform; }

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 lossyScale { get { return parent == null ? scale : Vector3.Scale(parent.lossyScale, scale); } }

		public Vector3 position
		{
			get { return parent == null ? localPos : parent.TransformPoint(localPos); }
			set { localPos = parent == null ? value : parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRot : parent.rotation * localRot; }
			set { localRot = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		/// <summary>Turns about an axis given in local space.</summary>
		public void Rotate(Vector3 axis, float angle) { localRot = localRot * Quaternion.AngleAxis(angle, axis); }
		public void Rotate(Vector3 eulers) { localRot = localRot * Quaternion.Euler(eulers); }
		public void LookAt(Vector3 target) { if ((target - position).sqrMagnitude > 0) rotation = Quaternion.LookRotation(target - position); }
		public void LookAt(Transform target) { LookAt(target.position); }

		internal void Copy(Transform other)
		{
			localPos = other.localPos;
			localRot = other.localRot;
			scale = other.scale;
		}
	}
}
