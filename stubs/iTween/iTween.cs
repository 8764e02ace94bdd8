// Stands in for iTween, the tweening library: a small replacement written from its callers in src/.
// A tween is a component on its object, updated by the engine each frame and gone with the level.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Tweens one object's position, scale or rotation: Launch turns the hashtable into a component
/// that replaces any running tween of that kind, and each frame Update waits out the delay, applies
/// the eased fraction between start and goal, then at the end destroys itself and sends oncomplete,
/// or loops.
/// </summary>
public class iTween : MonoBehaviour
{
	/// <summary>
	/// This stub has only six of iTween's ease types, and any other name given as a string throws
	/// in Parse.
	/// </summary>
	public enum EaseType { linear, easeOutBack, easeInBack, easeOutBounce, easeOutExpo, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	string kind;
	bool isLocal;
	bool paused;
	bool backwards;
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;
	float delay;
	EaseType ease;
	LoopType loop;
	string onComplete;
	GameObject onCompleteTarget;
	object onCompleteParams;

	// Keys are case-insensitive.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.paused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.paused = false;
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			Destroy(tween);
		}
	}

	// A new tween of a kind replaces the one of that kind running on the object.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind == kind)
			{
				Destroy(running);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.from = tween.Current();
		Vector3 to = args.ContainsKey("position") ? (Vector3)args["position"] : tween.from;
		to.x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : to.x;
		to.y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : to.y;
		to.z = args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : to.z;
		tween.to = to;
		tween.duration = args.ContainsKey("speed") ? (to - tween.from).magnitude / Convert.ToSingle(args["speed"])
			: args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		// With no easetype the tween runs linear in this stub, whereas iTween's own default is
		// easeOutExpo.
		tween.ease = Parse(args["easetype"], EaseType.linear);
		tween.loop = Parse(args["looptype"], LoopType.none);
		tween.onComplete = (string)args["oncomplete"];
		tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
		tween.onCompleteParams = args["oncompleteparams"];
	}

	static T Parse<T>(object value, T fallback) where T : struct
	{
		return value == null ? fallback : value is T ? (T)value : (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	Vector3 Current()
	{
		if (kind == "move")
		{
			return isLocal ? transform.localPosition : transform.position;
		}
		return kind == "scale" ? transform.localScale : transform.localRotation.eulerAngles;
	}

	void Apply(Vector3 value)
	{
		if (kind == "move" && isLocal)
		{
			transform.localPosition = value;
		}
		else if (kind == "move")
		{
			transform.position = value;
		}
		else if (kind == "scale")
		{
			transform.localScale = value;
		}
		else
		{
			transform.localRotation = Quaternion.Euler(value);
		}
	}

	void Update()
	{
		if (paused)
		{
			return;
		}
		// delay: seconds before the tween starts, from where the object is then
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			from = Current();
			return;
		}
		elapsed += Time.deltaTime;
		bool end = elapsed >= duration - 0.0001f;
		float t = end ? 1f : elapsed / duration;
		Apply(from + (to - from) * Eased(backwards ? 1f - t : t));
		if (!end)
		{
			return;
		}
		if (loop == LoopType.none)
		{
			Destroy(this);
			if (onComplete != null)
			{
				onCompleteTarget.SendMessage(onComplete, onCompleteParams);
			}
			return;
		}
		// loop starts again from the start values; pingPong goes back and forth
		elapsed = 0f;
		backwards = loop == LoopType.pingPong && !backwards;
	}

	float Eased(float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutBack:
				t -= 1f;
				return t * t * ((back + 1f) * t + back) + 1f;
			case EaseType.easeInBack:
				return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBounce:
				if (t < 1f / 2.75f)
				{
					return 7.5625f * t * t;
				}
				if (t < 2f / 2.75f)
				{
					t -= 1.5f / 2.75f;
					return 7.5625f * t * t + 0.75f;
				}
				if (t < 2.5f / 2.75f)
				{
					t -= 2.25f / 2.75f;
					return 7.5625f * t * t + 0.9375f;
				}
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			case EaseType.easeOutExpo:
				return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
			case EaseType.easeInOutElastic:
				if (t <= 0f || t >= 1f)
				{
					return t <= 0f ? 0f : 1f;
				}
				double wave = Math.Sin((20 * t - 11.125) * (2 * Math.PI) / 4.5);
				return (float)(t < 0.5f ? -Math.Pow(2, 20 * t - 10) * wave / 2 : Math.Pow(2, -20 * t + 10) * wave / 2 + 1);
			default:
				return t;
		}
	}
}
