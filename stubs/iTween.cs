// Stand-in for the iTween animation library: a working replacement written from the game's calls.
// Each tween is an iTween component on the tweened object, run by its Update on scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutBounce, easeInOutBounce, easeInOutQuart, easeOutBack, easeInBack, easeInOutBack, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool begun, stopped, local;
	Vector3 from, to;
	float time, delay, elapsed;
	internal EaseType ease;
	LoopType loop;

	/// <summary>Keys are read without regard to case.</summary>
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>Sends the value between from and to as onupdate each frame.</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) tween.Halt();
	}

	/// <summary>A new tween of one kind replaces the one running on that object.</summary>
	internal static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind) running.Halt();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.local = args.Contains("islocal") && (bool)args["islocal"];
		tween.delay = Number(args, "delay", 0f);
		// With no easetype the tween is linear in this stub, whereas iTween's default ease is
		// easeOutExpo.
		tween.ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		return tween;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static Vector3 Vector(object value)
	{
		return value is Vector2 v ? (Vector3)v : (Vector3)value;
	}

	void Halt()
	{
		stopped = true;
		Destroy(this);
	}

	/// <summary>Start values are read when the delay ends.</summary>
	void Begin()
	{
		if (kind == "move") from = local ? transform.localPosition : transform.position;
		else if (kind == "rotate") from = transform.eulerAngles;
		else if (kind == "scale") from = transform.localScale;
		else from = Vector(args["from"]);
		to = kind == "value" ? Vector(args["to"]) : from;
		if (args.Contains("position")) to = Vector(args["position"]);
		to.x = Number(args, "x", to.x);
		to.y = Number(args, "y", to.y);
		to.z = Number(args, "z", to.z);
		time = args.Contains("speed") && !args.Contains("time") ? (to - from).magnitude / Number(args, "speed", 1f) : Number(args, "time", 1f);
		begun = true;
	}

	void Update()
	{
		if (stopped) return;
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		bool ended = elapsed >= time - Host.Epsilon;
		Apply(ended ? 1f : Ease(ease, elapsed / time));
		if (!ended) return;
		if (loop == LoopType.none)
		{
			Halt();
			string message = args["oncomplete"] as string;
			if (!string.IsNullOrEmpty(message))
				((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message, args["oncompleteparams"]);
			return;
		}
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			Vector3 swap = from;
			from = to;
			to = swap;
		}
	}

	void Apply(float eased)
	{
		Vector3 value = from + (to - from) * eased;
		if (kind == "move" && local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else if (kind == "rotate") transform.eulerAngles = value;
		else if (kind == "scale") transform.localScale = value;
		else if (args["onupdate"] is string message)
		{
			object sent = args["from"] is Vector2 ? (object)(Vector2)value : value;
			((args["onupdatetarget"] as GameObject) ?? gameObject).SendMessage(message, sent);
		}
	}

	/// <summary>The standard easing curves, from 0 at t = 0 to 1 at t = 1.</summary>
	static float Ease(EaseType type, float t)
	{
		const double back = 1.70158, backInOut = back * 1.525;
		double u = t;
		switch (type)
		{
			case EaseType.spring: return (float)(1 - Math.Cos(4.5 * Math.PI * u) * Math.Exp(-9 * u) * (1 - u));
			case EaseType.easeOutBounce: return Bounce(u);
			case EaseType.easeInOutBounce: return (float)(u < 0.5 ? (1 - Bounce(1 - 2 * u)) / 2 : (1 + Bounce(2 * u - 1)) / 2);
			case EaseType.easeInOutQuart: return (float)(u < 0.5 ? 8 * Math.Pow(u, 4) : 1 - Math.Pow(2 - 2 * u, 4) / 2);
			case EaseType.easeOutBack: return (float)(1 + (back + 1) * Math.Pow(u - 1, 3) + back * Math.Pow(u - 1, 2));
			case EaseType.easeInBack: return (float)((back + 1) * u * u * u - back * u * u);
			case EaseType.easeInOutBack:
				return (float)(u < 0.5
					? Math.Pow(2 * u, 2) * ((backInOut + 1) * 2 * u - backInOut) / 2
					: (Math.Pow(2 * u - 2, 2) * ((backInOut + 1) * (2 * u - 2) + backInOut) + 2) / 2);
			case EaseType.easeInOutElastic:
				if (u <= 0 || u >= 1) return t;
				double wave = Math.Sin((20 * u - 11.125) * 2 * Math.PI / 4.5);
				return (float)(u < 0.5 ? -Math.Pow(2, 20 * u - 10) * wave / 2 : Math.Pow(2, 10 - 20 * u) * wave / 2 + 1);
			default: return t;
		}
	}

	static float Bounce(double u)
	{
		const double n = 7.5625, d = 2.75;
		if (u < 1 / d) return (float)(n * u * u);
		if (u < 2 / d) { u -= 1.5 / d; return (float)(n * u * u + 0.75); }
		if (u < 2.5 / d) { u -= 2.25 / d; return (float)(n * u * u + 0.9375); }
		u -= 2.625 / d;
		return (float)(n * u * u + 0.984375);
	}
}
