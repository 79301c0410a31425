// Small working replacement for the iTween tweening plug-in, written from the game's calls: each
// tween is a component on its object that moves, scales or turns it frame by frame while the object
// is active, ends on its target value, loops as asked and then sends onComplete. Eases are linear.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The easeType argument is never read here, so every tween runs linearly; real iTween applies
	/// it and defaults to easeOutExpo.
	/// </summary>
	public enum EaseType { linear, easeInOutBack, easeInOutElastic, easeOutBack, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float delay, time, elapsed, length;
	bool begun, stopped;
	LoopType loopType;
	Vector3 from, to, origin;
	List<Vector3> path;

	/// <summary>Pairs of key and value; keys are read in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "movefrom", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punchscale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween)
			{
				((iTween)c).stopped = true;
				Destroy(c);
			}
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = t.Number("delay", 0);
		t.loopType = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
		t.origin = t.transform.position;
		if (kind == "movefrom") t.transform.position = t.Target(t.origin);
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 Target(Vector3 current)
	{
		Vector3 v = args.ContainsKey("position") ? (Vector3)args["position"] : current;
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	Vector3 Value
	{
		get
		{
			if (kind == "scale" || kind == "punchscale") return transform.localScale;
			if (kind == "rotate") return transform.eulerAngles;
			return transform.position;
		}
		set
		{
			if (kind == "scale" || kind == "punchscale") transform.localScale = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else transform.position = value;
		}
	}

	void Begin()
	{
		begun = true;
		from = Value;
		to = kind == "movefrom" ? origin : kind == "punchscale" || kind == "shake" ? from : Target(from);
		length = (to - from).magnitude;
		if (args["path"] is Vector3[])
		{
			path = new List<Vector3> { from };
			path.AddRange((Vector3[])args["path"]);
			to = path[path.Count - 1];
			length = 0;
			for (int i = 1; i < path.Count; i++) length += (path[i] - path[i - 1]).magnitude;
		}
		time = args.ContainsKey("speed") ? length / Number("speed", 1) : Number("time", 1);
	}

	void Update()
	{
		if (stopped) return;
		elapsed += Time.deltaTime;
		if (!begun)
		{
			if (elapsed < delay - 1e-6f) return;
			elapsed = 0;
			Begin();
		}
		float p = time <= 0 ? 1 : Math.Min(1f, (elapsed + 1e-6f) / time);
		Value = At(p);
		if (p < 1) return;
		if (loopType == LoopType.loop) elapsed = 0;
		else if (loopType == LoopType.pingPong)
		{
			Vector3 swap = from;
			from = to;
			to = swap;
			elapsed = 0;
		}
		else
		{
			stopped = true;
			Destroy(this);
		}
		if (args.ContainsKey("onComplete"))
		{
			GameObject target = args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : gameObject;
			target.SendMessage((string)args["onComplete"]);
		}
	}

	Vector3 At(float p)
	{
		if (kind == "punchscale")
			return from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0)) * ((float)Math.Sin(p * Math.PI * 2) * (1 - p));
		if (kind == "shake")
			return p >= 1 ? from : from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0)) * (UnityEngine.Random.Range(-1f, 1f) * (1 - p));
		if (path == null) return Vector3.Lerp(from, to, p);
		float left = p * length;
		for (int i = 1; i < path.Count; i++)
		{
			float leg = (path[i] - path[i - 1]).magnitude;
			if (left <= leg && leg > 0) return Vector3.Lerp(path[i - 1], path[i], left / leg);
			left -= leg;
		}
		return to;
	}
}

/// <summary>Named paths that a scene holds, for iTween's "path" key.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	void Awake() { paths[pathName] = this; }

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath found;
		return paths.TryGetValue(requestedName, out found) && found ? found.nodes : new Vector3[0];
	}
}
