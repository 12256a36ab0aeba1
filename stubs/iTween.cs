// Plain stand-in for iTween (tweens) and iTweenPath (named paths), written from the scripts' calls.
// Each tween is a part on its object that changes it frame by frame with its easing and at its end
// sends its oncomplete message. Keys are case-blind; angles are degrees about z, never wrapped.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : Behaviour
{
	public enum EaseType { linear, easeInBack, easeOutBack, easeOutBounce, easeOutElastic, easeOutSine }

	public enum LoopType { none, loop, pingPong }

	Hashtable args;
	string method, kind;
	Vector3[] points;
	float time, delay;
	double elapsed;
	bool running;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (var i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, "rotateby");
	public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, "rotatefrom");
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");
	public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, args, "shake");

	public static void Stop(GameObject target)
	{
		foreach (var tween in Tweens(target))
			Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (var tween in Tweens(target))
			tween.enabled = false;
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in Tweens(target))
			tween.enabled = true;
	}

	static iTween[] Tweens(GameObject target) => target.components.OfType<iTween>().Where(t => !t.destroyed).ToArray();

	static void Launch(GameObject target, Hashtable args, string method)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.method = method;
		tween.kind = method.StartsWith("rotate") ? "rotate" : method == "shake" ? "scale" : method;
		tween.delay = tween.Number("delay", 0);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running)
			Begin();
		var t = time > 0 ? (float)((elapsed - delay) / time) : 1;
		if (t < 1)
		{
			Apply(t);
			return;
		}
		Apply(1);
		var loop = args["looptype"] is LoopType l ? l : LoopType.none;
		if (loop == LoopType.none)
		{
			Destroy(this);
			if (args["oncomplete"] is string message)
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
			return;
		}
		elapsed -= time;
		if (loop == LoopType.pingPong && method != "shake")
			Array.Reverse(points);
	}

	/// <summary>Starts the tween after its delay: takes the object's values as they are now, and ends
	/// a running tween of the same kind on the object.</summary>
	void Begin()
	{
		running = true;
		foreach (var other in Tweens(gameObject))
			if (other != this && other.running && other.kind == kind)
				Destroy(other);
		var now = Read();
		switch (method)
		{
			case "move":
				points = args["path"] is Vector3[] path ? path.Prepend(now).ToArray() : new[] { now, Target(now, "position") };
				break;
			case "rotatefrom":
				points = new[] { Target(now), now };
				break;
			case "rotateby":
				points = new[] { now, now + Target(Vector3.zero) };
				break;
			case "shake":
				points = new[] { now, Target(Vector3.zero) };
				break;
			default:
				points = new[] { now, Target(now, method == "scale" ? "scale" : null) };
				break;
		}
		time = args.Contains("speed") ? Lengths().Sum() / Number("speed", 1) : Number("time", 1);
	}

	float Number(string key, float otherwise) =>
		args.Contains(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : otherwise;

	/// <summary>The vector under that key, or the given one, with x, y and z replaced where given.</summary>
	Vector3 Target(Vector3 v, string key = null)
	{
		if (key != null && args[key] is Vector3 given)
			v = given;
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	bool IsLocal => args["islocal"] is bool local && local;

	Vector3 Read() => kind == "move" ? (IsLocal ? transform.localPosition : transform.position)
		: kind == "rotate" ? (IsLocal ? transform.localEulerAngles : transform.eulerAngles)
		: transform.localScale;

	void Apply(float t)
	{
		Vector3 value;
		if (method == "shake")
			value = points[0] + points[1] * ((1 - t) * (float)Math.Sin(t * 16 * Math.PI));
		else
			value = Along(t >= 1 ? 1 : Ease(args["easetype"] is EaseType e ? e : EaseType.linear, t));
		if (kind == "move" && IsLocal)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "rotate" && IsLocal)
			transform.localEulerAngles = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else
			transform.localScale = value;
	}

	float[] Lengths() => Enumerable.Range(0, points.Length - 1).Select(i => (points[i + 1] - points[i]).magnitude).ToArray();

	/// <summary>The point at that share of the way along the points; past either end it goes on in a line.</summary>
	Vector3 Along(float share)
	{
		var lengths = Lengths();
		var d = share * lengths.Sum();
		for (var i = 0; ; i++)
		{
			if (d <= lengths[i] || i == lengths.Length - 1)
				return points[i] + (points[i + 1] - points[i]) * (lengths[i] > 0 ? d / lengths[i] : share);
			d -= lengths[i];
		}
	}

	static float Ease(EaseType type, float t)
	{
		const float s = 1.70158f;
		switch (type)
		{
			case EaseType.easeInBack:
				return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack:
				t -= 1;
				return t * t * ((s + 1) * t + s) + 1;
			case EaseType.easeOutBounce:
				const float n = 7.5625f, d = 2.75f;
				if (t < 1 / d)
					return n * t * t;
				if (t < 2 / d)
					return n * (t -= 1.5f / d) * t + 0.75f;
				if (t < 2.5f / d)
					return n * (t -= 2.25f / d) * t + 0.9375f;
				return n * (t -= 2.625f / d) * t + 0.984375f;
			case EaseType.easeOutElastic:
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			default:
				return t;
		}
	}
}

/// <summary>A named path of nodes in the level, for MoveTo's "path".</summary>
public class iTweenPath : Component
{
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath(string requestedName) =>
		Host.objects.SelectMany(o => o.components.OfType<iTweenPath>()).First(p => p.pathName == requestedName).nodes;
}
