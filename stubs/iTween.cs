// A small replacement for iTween, the tweening library, which no registry serves: own code written
// from the scripts' calls. A tween is a component that moves its object on the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutBack
	}

	string kind;
	Vector3 from, to;
	float start, time, delay;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args, false);
	}

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Launch(target, "move", args, true);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args, false);
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args, true);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args, false);
	}

	// Only the axes given change. A From tween puts the object at the given values at once and
	// tweens it back to where it was. A new tween replaces a running one of the same kind.
	static void Launch(GameObject target, string kind, Hashtable args, bool reverse)
	{
		target.components.RemoveAll(c => c is iTween tween && tween.kind == kind);
		iTween added = target.AddComponent<iTween>();
		added.kind = kind;
		Vector3 now = added.Value();
		Vector3 given = new Vector3(Axis(args, "x", now.x), Axis(args, "y", now.y), Axis(args, "z", now.z));
		added.from = reverse ? given : now;
		added.to = reverse ? now : given;
		added.Value() = added.from;
		added.start = Time.time;
		added.time = Convert.ToSingle(args["time"]);
		added.delay = Convert.ToSingle(args["delay"]);
		added.ease = (EaseType)(args["easetype"] ?? EaseType.linear);
	}

	static float Axis(Hashtable args, string axis, float current)
	{
		return args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) : current;
	}

	ref Vector3 Value()
	{
		if (kind == "move")
			return ref transform.localPosition;
		if (kind == "scale")
			return ref transform.localScale;
		return ref transform.localEulerAngles;
	}

	// Ends exactly on the target, for the scripts' == checks, and then goes.
	void Update()
	{
		float t = (Time.time - start - delay) / time;
		if (t < 0)
			return;
		if (t >= 1)
		{
			Value() = to;
			gameObject.components.Remove(this);
			return;
		}
		if (ease == EaseType.easeOutBack)
			t = 1 + (t - 1) * (t - 1) * (2.70158f * (t - 1) + 1.70158f);
		Value() = Vector3.LerpUnclamped(from, to, t);
	}
}
