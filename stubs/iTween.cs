// Stand-in for the iTween add-on: a small tween engine written from how the game's scripts call it,
// not from the real add-on. Keys are read whatever their case; numbers may be int, float or double.
// The engine advances the tweens once a frame, after the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutExpo, easeInCubic }
	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, rotate }

	class Tween
	{
		public Kind kind;
		public Transform transform;
		public Hashtable args;
		public int frames;
		public bool begun, local;
		public Vector3 from, to;
		public float duration;
	}

	static readonly List<Tween> tweens = new List<Tween> ();

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (Kind.move, target, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Add (Kind.scale, target, args);
	}

	/// <summary>
	/// Moves the angles linearly in degrees from where they stand, so -1080 is three turns.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Add (Kind.rotate, target, args);
	}

	/// <summary>
	/// Ends every tween on the object, without its oncomplete.
	/// </summary>
	public static void Stop (GameObject target)
	{
		tweens.RemoveAll (t => t.transform.gameObject == target);
	}

	/// <summary>
	/// A new tween replaces the one of the same kind running on the object.
	/// </summary>
	static void Add (Kind kind, GameObject target, Hashtable args)
	{
		Tween tween = new Tween { kind = kind, transform = target.transform, args = args };
		tweens.RemoveAll (t => t.transform == tween.transform && t.kind == kind);
		tweens.Add (tween);
	}

	internal static void Advance ()
	{
		foreach (Tween tween in tweens.ToList ())
		{
			if (!tweens.Contains (tween) || !tween.transform.gameObject.activeInHierarchy)
				continue;
			double elapsed = (double)++tween.frames / Engine.framesPerSecond - Number (tween.args, "delay", 0);
			if (elapsed < 0)
				continue;
			if (!tween.begun)
				Begin (tween);
			double cycles = tween.duration > 0 ? elapsed / tween.duration : 1;
			LoopType loop = tween.args["looptype"] is LoopType given ? given : LoopType.none;
			bool ended = loop == LoopType.none && cycles >= 1 - 1e-9;
			double progress = ended ? 1 : loop == LoopType.loop ? cycles % 1 : loop == LoopType.pingPong ? 1 - Math.Abs (cycles % 2 - 1) : cycles;
			Apply (tween, tween.from + (tween.to - tween.from) * Ease (tween.args["easetype"] is EaseType ease ? ease : EaseType.easeOutExpo, (float)progress));
			if (ended)
			{
				tweens.Remove (tween);
				string oncomplete = tween.args["oncomplete"] as string;
				if (!string.IsNullOrEmpty (oncomplete))
					((tween.args["oncompletetarget"] as GameObject) ?? tween.transform.gameObject).SendMessage (oncomplete);
			}
		}
	}

	/// <summary>
	/// Reads the start value once the delay has ended, and the duration from time, or from speed
	/// where it is above zero.
	/// </summary>
	static void Begin (Tween tween)
	{
		Transform transform = tween.transform;
		tween.local = tween.args["islocal"] is bool islocal && islocal;
		tween.from = tween.kind == Kind.scale ? transform.localScale : tween.kind == Kind.rotate ? transform.localEulerAngles : tween.local ? transform.localPosition : transform.position;
		tween.to = tween.args["position"] is Vector3 position ? position : tween.from;
		tween.to = new Vector3 (Number (tween.args, "x", tween.to.x), Number (tween.args, "y", tween.to.y), Number (tween.args, "z", tween.to.z));
		float speed = Number (tween.args, "speed", 0);
		tween.duration = speed > 0 ? (tween.to - tween.from).magnitude / speed : Number (tween.args, "time", 1);
		tween.begun = true;
	}

	static void Apply (Tween tween, Vector3 value)
	{
		if (tween.kind == Kind.scale)
			tween.transform.localScale = value;
		else if (tween.kind == Kind.rotate)
			tween.transform.localEulerAngles = value;
		else if (tween.local)
			tween.transform.localPosition = value;
		else
			tween.transform.position = value;
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : fallback;
	}

	static float Ease (EaseType ease, float t)
	{
		switch (ease)
		{
		case EaseType.linear:
			return t;
		case EaseType.easeOutSine:
			return (float)Math.Sin (t * Math.PI / 2);
		case EaseType.easeInCubic:
			return t * t * t;
		case EaseType.easeOutExpo:
			return t >= 1 ? 1 : 1 - (float)Math.Pow (2, -10 * t);
		default:
			return t <= 0 ? 0 : t >= 1 ? 1 : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * 2 * Math.PI / 3)) + 1;
		}
	}
}
