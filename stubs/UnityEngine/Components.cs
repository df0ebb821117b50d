// Stand-in for UnityEngine's components and assets: only the members the game's scripts and the
// start call. No renderer and no physics simulation beyond a plain wheel step (Physics.Step): other
// fields are kept as set; Physics finds hits on box colliders and passes on the contacts the host
// reports.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag, mass = 1;
		public bool isKinematic, useGravity = true, freezeRotation;
		public RigidbodyConstraints constraints;
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

	/// <summary>A box of the given size around the object's position, scaled with it.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one, center;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (GameObject o = gameObject; o != null; o = o.parentObject)
					if (o.rigidbody != null) return o.rigidbody;
				return null;
			}
		}
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, radius = 0.5f;
		/// <summary>Follows the body's speed along the wheel's facing (Physics.Step).</summary>
		public float rpm;
	}

	public struct ContactPoint
	{
		public Collider thisCollider;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider on the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject o in Engine.objects)
			{
				Collider c = o.collider;
				if (c == null || !o.activeInHierarchy) continue;
				Vector3 mid = o.transform.TransformPoint(c.center), half = Vector3.Scale(c.size, o.transform.lossyScale) / 2;
				float near = 0, far = float.MaxValue;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float origin = Axis(ray.origin, axis), dir = Axis(ray.direction, axis), lo = Axis(mid, axis) - Math.Abs(Axis(half, axis)), hi = Axis(mid, axis) + Math.Abs(Axis(half, axis));
					if (Math.Abs(dir) < 1e-7f) { miss = origin < lo || origin > hi; continue; }
					float t1 = (lo - origin) / dir, t2 = (hi - origin) / dir;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (!miss && near < hit.distance) hit = new RaycastHit { collider = c, distance = near };
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Not Unity's API: after each fixed step's FixedUpdate, moves each active, non-kinematic body
		/// with active wheel colliders below it as a plain wheeled body. The position moves by the
		/// velocity; the steering wheels turn the heading, and the velocity with it, by the distance
		/// travelled over the wheelbase; each wheel's motor torque over its radius pushes along the
		/// wheel's facing; drag slows the body; each wheel's rpm follows the speed. No gravity and no
		/// collisions: contacts are the host's.
		/// </summary>
		internal static void Step(float dt)
		{
			// An active wheel's body is active too.
			Dictionary<Rigidbody, List<WheelCollider>> bodies = new Dictionary<Rigidbody, List<WheelCollider>>();
			foreach (GameObject o in Engine.objects)
			{
				WheelCollider wheel = o.collider as WheelCollider;
				Rigidbody owner = wheel == null || !o.activeInHierarchy ? null : wheel.attachedRigidbody;
				if (owner == null || owner.isKinematic) continue;
				if (!bodies.ContainsKey(owner)) bodies[owner] = new List<WheelCollider>();
				bodies[owner].Add(wheel);
			}
			foreach (KeyValuePair<Rigidbody, List<WheelCollider>> kv in bodies)
			{
				Rigidbody body = kv.Key;
				List<WheelCollider> wheels = kv.Value;
				Transform t = body.transform;
				float distance = Dot(body.velocity, t.rotation * Vector3.forward) * dt, steer = 0, front = float.MinValue, back = float.MaxValue;
				int steering = 0;
				t.position += body.velocity * dt;
				Vector3 push = Vector3.zero;
				foreach (WheelCollider w in wheels)
				{
					float z = t.InverseTransformPoint(w.transform.position).z;
					front = Math.Max(front, z);
					back = Math.Min(back, z);
					if (w.steerAngle != 0) { steer += w.steerAngle; steering++; }
					push += w.transform.rotation * Vector3.forward * (w.motorTorque / w.radius);
				}
				if (steering > 0 && front > back)
				{
					Quaternion turn = Quaternion.AngleAxis(distance * (float)Math.Tan(steer / steering * Mathf.Deg2Rad) / (front - back) * Mathf.Rad2Deg, Vector3.up);
					t.rotation = turn * t.rotation;
					body.velocity = turn * body.velocity;
				}
				body.velocity = (body.velocity + push / body.mass * dt) * Math.Max(0, 1 - body.drag * dt);
				foreach (WheelCollider w in wheels) w.rpm = Dot(body.velocity, w.transform.rotation * Vector3.forward) / (2 * Mathf.PI * w.radius) * 60;
			}
		}

		static float Dot(Vector3 a, Vector3 b) { return System.Numerics.Vector3.Dot(a.N, b.N); }

		static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

		/// <summary>
		/// Not Unity's API: the host reports that two objects touched. Where either collider is a trigger
		/// both sides get OnTriggerEnter(other collider), else OnCollisionEnter with contacts[0].thisCollider
		/// set to the receiver's own collider.
		/// </summary>
		public static void Contact(GameObject a, GameObject b)
		{
			Collider ca = a.collider, cb = b.collider;
			if ((ca != null && ca.isTrigger) || (cb != null && cb.isTrigger))
			{
				a.SendMessage("OnTriggerEnter", cb);
				b.SendMessage("OnTriggerEnter", ca);
				return;
			}
			a.SendMessage("OnCollisionEnter", Hit(b, cb, ca));
			b.SendMessage("OnCollisionEnter", Hit(a, ca, cb));
		}

		static Collision Hit(GameObject other, Collider otherCollider, Collider own)
		{
			ContactPoint p = new ContactPoint { thisCollider = own };
			return new Collision { gameObject = other, contacts = new ContactPoint[] { p } };
		}
	}

	/// <summary>A perspective camera looking along its forward axis.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.camera != null && o.camera.enabled) return o.camera;
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 local = new Vector3((v.x * 2 - 1) * TanHalf * Aspect * v.z, (v.y * 2 - 1) * TanHalf * v.z, v.z);
			return transform.position + transform.rotation * local;
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * TanHalf * Aspect, (p.y / Screen.height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
		/// <summary>Screen pixels from the bottom left; z is the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1) / 2 * Screen.width, (l.y / (l.z * TanHalf) + 1) / 2 * Screen.height, l.z);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name)
		{
			Shader s;
			if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; name = shader == null ? "Material" : shader.name; }
		public Material(Material source) { name = source.name; shader = source.shader; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		Material own;
		public Material sharedMaterial;
		/// <summary>The first read gives this renderer its own copy of the shared material.</summary>
		public Material material
		{
			get
			{
				if (own == null && sharedMaterial != null) own = sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
				return own;
			}
		}
	}

	public class Font : Object {}

	/// <summary>A GUIElement: position.x and y are fractions of the screen, pixelInset adds pixels.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}
}
