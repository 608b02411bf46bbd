// Stand-in for iTween: a small working replacement whose tweens move, turn, scale and shake objects over simulated time.
using System;
using System.Collections;
using UnityEngine;

// Each tween is a component on the object it moves, so it ends with that object.
public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeOutSine, easeInCirc, easeInOutExpo, easeInOutSine, easeInBounce }

	string kind;
	Hashtable args;
	bool begun, local;
	Vector3 from, to;
	float duration, elapsed;

	// Keys are taken in any case.
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			hash[((string)pairs[i]).ToLower()] = pairs[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween)
				Destroy(c);
	}

	// A new tween ends the running one of its kind, unless it repeats that one's arguments exactly.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (Component c in target.components.ToArray())
		{
			iTween running = c as iTween;
			if (running == null || running.kind != kind)
				continue;
			if (Same(running.args, args))
				return;
			Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	static bool Same(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry e in a)
			if (!b.ContainsKey(e.Key) || !Equals(e.Value, b[e.Key]))
				return false;
		return true;
	}

	void Update()
	{
		if (!begun)
		{
			Begin();
			return;
		}
		elapsed += Time.deltaTime;
		bool done = elapsed >= duration - 1e-4f;
		Apply(done ? 1f : Ease(elapsed / duration));
		if (!done)
			return;
		LoopType loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none;
		elapsed = 0f;
		if (loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else if (loop == LoopType.none)
		{
			Destroy(this);
			string oncomplete = args["oncomplete"] as string;
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (!string.IsNullOrEmpty(oncomplete))
				target.SendMessage(oncomplete);
		}
	}

	// Start values are read when the tween first runs; axes not named keep their value.
	void Begin()
	{
		begun = true;
		local = args["islocal"] is bool && (bool)args["islocal"];
		from = kind == "rotate" ? transform.eulerAngles : kind == "scale" ? transform.localScale : local ? transform.localPosition : transform.position;
		if (kind == "shake")
			to = new Vector3(Number("x", 0f), Number("y", 0f), Number("z", 0f));
		else
			to = args["position"] is Vector3 ? (Vector3)args["position"] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		Vector3 way = to - from;
		float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
		duration = args.ContainsKey("speed") ? distance / Number("speed", 1f) : Number("time", 1f);
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	// A shake moves the object by random amounts around its start and puts it back at the end of each run.
	void Apply(float part)
	{
		Vector3 value = from + (to - from) * part;
		if (kind == "shake")
			value = part >= 1f ? from : from + new Vector3(UnityEngine.Random.Range(-to.x, to.x), UnityEngine.Random.Range(-to.y, to.y), UnityEngine.Random.Range(-to.z, to.z));
		if (kind == "rotate")
			transform.eulerAngles = value;
		else if (kind == "scale")
			transform.localScale = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	float Ease(float t)
	{
		EaseType ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		switch (ease)
		{
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInCirc: return 1f - (float)Math.Sqrt(1 - t * t);
			case EaseType.easeInOutExpo: return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : 1f - (float)Math.Pow(2, 10 - 20 * t) / 2;
			case EaseType.easeInOutSine: return (1f - (float)Math.Cos(t * Math.PI)) / 2;
			case EaseType.easeInBounce: return 1f - BounceOut(1f - t);
			default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
