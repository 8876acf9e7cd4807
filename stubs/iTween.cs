// Stand-in for iTween, the tween library the scripts call (MoveTo, ScaleFrom, Hash). Written from
// its callers: each tween is a component on the moved object that eases its transform over scaled
// time, so it stands still while Time.timeScale is 0 and while the object is inactive.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBounce }
	public enum LoopType { none, loop, pingPong }

	bool scaling;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;

	/// <summary>Pairs of key and value; keys are matched ignoring case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves to x/y/z (a missing axis keeps its value) over "time", or at "speed" units a second.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.position;
		Begin(target, args, false, start, Axes(args, start));
	}

	/// <summary>Sets the given scale at once and tweens back to the original one.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 original = target.transform.localScale;
		target.transform.localScale = Axes(args, original);
		Begin(target, args, true, target.transform.localScale, original);
	}

	static Vector3 Axes(Hashtable args, Vector3 keep)
	{
		return new Vector3(Number(args, "x", keep.x), Number(args, "y", keep.y), Number(args, "z", keep.z));
	}

	static float Number(Hashtable args, string key, float missing)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : missing;
	}

	static T Option<T>(Hashtable args, string key, T missing) where T : struct
	{
		object value = args[key];
		return value == null ? missing : value is T ? (T)value : (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	static void Begin(GameObject target, Hashtable args, bool scaling, Vector3 from, Vector3 to)
	{
		foreach (iTween running in target.components.OfType<iTween>().ToArray())
			if (running.scaling == scaling)
				UnityHost.DestroyNow(running);
		iTween tween = target.AddComponent<iTween>();
		tween.scaling = scaling;
		tween.from = from;
		tween.to = to;
		tween.duration = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number(args, "speed", 1) : Number(args, "time", 1);
		tween.ease = Option(args, "easetype", EaseType.linear);
		tween.loop = Option(args, "looptype", LoopType.none);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration > 0 ? elapsed / duration : 1;
		bool done = loop == LoopType.none && t >= 1;
		if (loop == LoopType.pingPong)
			t = (int)t % 2 == 0 ? t % 1 : 1 - t % 1;
		else if (loop == LoopType.loop)
			t %= 1;
		Vector3 value = done ? to : Vector3.Lerp(from, to, Ease(Math.Min(t, 1)));
		if (scaling)
			transform.localScale = value;
		else
			transform.position = value;
		if (done)
			UnityHost.DestroyNow(this);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.spring:
				// Overshoots and settles: a damped swing that is exactly 1 at t = 1.
				return (float)(1 - Math.Cos(t * 4.5 * Math.PI) * Math.Exp(-6 * t));
			case EaseType.easeInBounce:
				return 1 - BounceOut(1 - t);
			default:
				return t;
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
