// Stand-in for iTween, the tweening library: MoveTo, MoveAdd and ScaleTo move the transform
// linearly over "time" seconds of frame time, after "delay"; "islocal" and a ping-pong loop are
// honoured, easing is ignored. As in iTween, each tween is a component on the moved object.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType
	{
		pingPong,
	}

	public enum EaseType
	{
		easeOutCubic,
	}

	private Hashtable args;
	private bool scale;
	private bool relative;
	private float elapsed;
	private bool running;
	private Vector3 from;
	private Vector3 to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, args, false, false);
	}

	public static void MoveAdd(GameObject target, Hashtable args)
	{
		Add(target, args, false, true);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, args, true, false);
	}

	private static void Add(GameObject target, Hashtable args, bool scale, bool relative)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.relative = relative;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = args.ContainsKey("delay") ? (float)args["delay"] : 0f;
		if (elapsed < delay)
		{
			return;
		}
		if (!running)
		{
			// The end point is taken when the tween starts, after its delay.
			running = true;
			from = Current;
			to = new Vector3(Target("x", from.x), Target("y", from.y), Target("z", from.z));
		}
		float t = (elapsed - delay) / (float)args["time"];
		bool pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
		if (pingPong)
		{
			t = t % 2 > 1 ? 2 - t % 2 : t % 2;
		}
		else if (t >= 1)
		{
			t = 1;
			Destroy(this);
		}
		Current = from + new Vector3((to.x - from.x) * t, (to.y - from.y) * t, (to.z - from.z) * t);
	}

	private float Target(string axis, float start)
	{
		if (!args.ContainsKey(axis))
		{
			return start;
		}
		return relative ? start + (float)args[axis] : (float)args[axis];
	}

	private Vector3 Current
	{
		get
		{
			if (scale)
			{
				return transform.localScale;
			}
			return IsLocal ? transform.localPosition : transform.position;
		}
		set
		{
			if (scale)
			{
				transform.localScale = value;
			}
			else if (IsLocal)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	private bool IsLocal
	{
		get { return relative || (args.ContainsKey("islocal") && (bool)args["islocal"]); }
	}
}
