// Stand-in for iTween, an outside tweening plug-in: a small working replacement written from its
// callers. A tween is a component on its target that moves the position, scale or Euler angles from
// where they are to the target values over "time" after "delay" (every ease type runs linear);
// a tween of one kind, once it starts, ends the older ones of that kind on the same object. Camera fades are
// renderer work and do nothing.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInQuart, easeInBack, easeInElastic, easeOutElastic, easeInOutElastic }

	public enum LoopType { none, pingPong }

	static int launched;
	int order;
	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move");
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate");
	}

	public static void CameraFadeAdd()
	{
	}

	public static void CameraFadeFrom(float amount, float time)
	{
	}

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.order = ++launched;
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return kind == "move" ? transform.localPosition : kind == "scale" ? transform.localScale : transform.localEulerAngles; }
		set
		{
			if (kind == "move")
			{
				transform.localPosition = value;
			}
			else if (kind == "scale")
			{
				transform.localScale = value;
			}
			else
			{
				transform.localEulerAngles = value;
			}
		}
	}

	static float Turn(float from, float to)
	{
		return ((to - from) % 360 + 540) % 360 - 180;
	}

	void Update()
	{
		float delay = Number("delay", 0), time = Number("time", 1);
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!running)
		{
			running = true;
			foreach (iTween old in gameObject.components.OfType<iTween>().Where(t => t.kind == kind && t.order < order).ToArray())
			{
				gameObject.RemoveComponent(old);
			}
			from = Value;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			if (kind == "rotate")
			{
				// Turns the short way round.
				to = from + new Vector3(Turn(from.x, to.x), Turn(from.y, to.y), Turn(from.z, to.z));
			}
		}
		float part = time > 0 ? Math.Min((elapsed - delay + 1e-4f) / time, 1f) : 1f;
		Value = from + (to - from) * part;
		if (part < 1f)
		{
			return;
		}
		if (args["looptype"] is LoopType && (LoopType)args["looptype"] == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = delay;
		}
		else
		{
			gameObject.RemoveComponent(this);
		}
	}
}
