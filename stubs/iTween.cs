// Stand-in for the iTween tween library, written from the calls the game scripts make.
// It really moves transforms and fades GUITexture alpha over scaled time, one component per tween.

using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInOutSine,
		easeInOutElastic,
		easeOutExpo,
		easeOutQuint
	}

	enum Kind
	{
		Move,
		Fade
	}

	Kind kind;
	bool dead;
	bool begun;
	float elapsed;
	float delay;
	float duration;
	EaseType ease;

	// move
	bool isLocal;
	bool hasX, hasY, hasZ;
	float fromX, fromY, fromZ;
	float toX, toY, toZ;

	// fade
	float fromAlpha;
	float toAlpha;

	// Builds a Hashtable from alternating key, value arguments.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Moves the target to "x"/"y"/"z" over "time" seconds after "delay" seconds.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		StopRunning(target, Kind.Move);

		iTween tween = target.AddComponent<iTween>();
		tween.kind = Kind.Move;
		tween.ReadCommon(args);
		tween.isLocal = Has(args, "islocal") && System.Convert.ToBoolean(Get(args, "islocal"));
		tween.hasX = Has(args, "x");
		tween.hasY = Has(args, "y");
		tween.hasZ = Has(args, "z");
		if (tween.hasX)
			tween.toX = System.Convert.ToSingle(Get(args, "x"));
		if (tween.hasY)
			tween.toY = System.Convert.ToSingle(Get(args, "y"));
		if (tween.hasZ)
			tween.toZ = System.Convert.ToSingle(Get(args, "z"));
	}

	// Fades the target's GUITexture alpha to "alpha" over "time" seconds after "delay" seconds.
	public static void FadeTo(GameObject target, Hashtable args)
	{
		StopRunning(target, Kind.Fade);

		iTween tween = target.AddComponent<iTween>();
		tween.kind = Kind.Fade;
		tween.ReadCommon(args);
		tween.toAlpha = Has(args, "alpha") ? System.Convert.ToSingle(Get(args, "alpha")) : 0f;
	}

	// A new tween of the same kind replaces the one still running on the object.
	static void StopRunning(GameObject target, Kind kind)
	{
		iTween[] running = target.GetComponents<iTween>();
		for (int i = 0; i < running.Length; i++)
		{
			iTween other = running[i];
			if (other.dead || other.kind != kind)
				continue;
			other.dead = true;
			Destroy(other);
		}
	}

	void ReadCommon(Hashtable args)
	{
		delay = Has(args, "delay") ? System.Convert.ToSingle(Get(args, "delay")) : 0f;
		duration = Has(args, "time") ? System.Convert.ToSingle(Get(args, "time")) : 1f;
		ease = Has(args, "easetype") ? ParseEase(Get(args, "easetype")) : EaseType.linear;
		if (delay < 0f)
			delay = 0f;
	}

	void Update()
	{
		if (dead)
			return;

		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;

		if (!begun)
		{
			begun = true;
			TakeStart();
		}

		float t = duration > 0f ? (elapsed - delay) / duration : 1f;
		if (t >= 1f)
		{
			Apply(1f, true);
			dead = true;
			Destroy(this);
			return;
		}
		Apply(Ease(ease, t), false);
	}

	void TakeStart()
	{
		if (kind == Kind.Move)
		{
			Vector3 p = isLocal ? transform.localPosition : transform.position;
			fromX = p.x;
			fromY = p.y;
			fromZ = p.z;
		}
		else
		{
			GUITexture tex = gameObject.guiTexture;
			fromAlpha = tex != null ? tex.color.a : 0f;
		}
	}

	// Sets the value for eased progress e; at the end the exact target is used.
	void Apply(float e, bool end)
	{
		if (kind == Kind.Move)
		{
			Vector3 p = isLocal ? transform.localPosition : transform.position;
			float x = p.x, y = p.y, z = p.z;
			if (hasX)
				x = end ? toX : fromX + (toX - fromX) * e;
			if (hasY)
				y = end ? toY : fromY + (toY - fromY) * e;
			if (hasZ)
				z = end ? toZ : fromZ + (toZ - fromZ) * e;
			Vector3 next = new Vector3(x, y, z);
			if (isLocal)
				transform.localPosition = next;
			else
				transform.position = next;
		}
		else
		{
			GUITexture tex = gameObject.guiTexture;
			if (tex == null)
				return;
			Color c = tex.color;
			float a = end ? toAlpha : fromAlpha + (toAlpha - fromAlpha) * e;
			tex.color = new Color(c.r, c.g, c.b, a);
		}
	}

	static EaseType ParseEase(object value)
	{
		if (value is EaseType)
			return (EaseType)value;
		string name = value as string;
		if (name != null)
		{
			EaseType parsed;
			if (System.Enum.TryParse<EaseType>(name, true, out parsed))
				return parsed;
		}
		Debug.Log("iTween: unknown easetype " + value + ", using linear");
		return EaseType.linear;
	}

	// Ease curves, t in 0..1, result 0 at t = 0 and 1 at t = 1.
	static float Ease(EaseType type, float t)
	{
		t = Mathf.Clamp01(t);
		switch (type)
		{
		case EaseType.easeInOutSine:
			return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
		case EaseType.easeOutExpo:
			return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
		case EaseType.easeOutQuint:
			return 1f - Mathf.Pow(1f - t, 5f);
		case EaseType.easeInOutElastic:
			return InOutElastic(t);
		default:
			return t;
		}
	}

	static float InOutElastic(float t)
	{
		if (t <= 0f)
			return 0f;
		if (t >= 1f)
			return 1f;
		float period = 0.45f;
		float s = period / 4f;
		float u = t * 2f - 1f;
		float wave = Mathf.Sin((u - s) * (2f * Mathf.PI) / period);
		if (u < 0f)
			return -0.5f * Mathf.Pow(2f, 10f * u) * wave;
		return 0.5f * Mathf.Pow(2f, -10f * u) * wave + 1f;
	}

	static bool Has(Hashtable args, string key)
	{
		return args.ContainsKey(key);
	}

	static object Get(Hashtable args, string key)
	{
		return args[key];
	}
}
