// Stand-in for the iTween plug-in, a small working one written from the game's calls: each tween is
// a component that runs on the engine's scaled clock, so nothing moves while Time.timeScale is 0.
// Every ease curve moves evenly. A new tween of the same kind on an object replaces the running one,
// unless it is the same call with the same keys and values: then it is dropped.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind, method;
	Hashtable args;
	float[] from, to;
	float elapsed, turned;

	public static Hashtable Hash (params object[] keysAndValues) {
		var hash = new Hashtable();
		for (int i = 0; i < keysAndValues.Length; i += 2) hash[keysAndValues[i]] = keysAndValues[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", "To", args); }
	public static void MoveFrom (GameObject target, Hashtable args) { Launch(target, "move", "From", args); }
	public static void MoveBy (GameObject target, Hashtable args) { Launch(target, "move", "By", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", "To", args); }
	public static void ScaleBy (GameObject target, Hashtable args) { Launch(target, "scale", "By", args); }
	// By z full turns.
	public static void RotateBy (GameObject target, Hashtable args) { Launch(target, "rotate", "By", args); }
	public static void ColorTo (GameObject target, Hashtable args) { Launch(target, "color", "To", args); }
	// Sends onupdate every frame with the value, from `from` to `to`.
	public static void ValueTo (GameObject target, Hashtable args) { Launch(target, "value", "To", args); }

	static void Launch (GameObject target, string kind, string method, Hashtable args) {
		foreach (var running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray()) {
			if (running.method == method && Same(running.args, args)) return;
			running.Stop();
		}
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.method = method;
		tween.args = args;
		tween.from = tween.Get();
		tween.to = (float[])tween.from.Clone();
		// An axis or channel not named stays as it is.
		string[] keys = kind == "color" ? new[] { "r", "g", "b", "alpha" } : kind == "value" ? new[] { "to" } : new[] { "x", "y", "z" };
		for (int i = 0; i < keys.Length; i++) {
			if (!args.ContainsKey(keys[i])) continue;
			float value = Number(args, keys[i]);
			if (method == "From") tween.from[i] = value;
			else if (method == "To") tween.to[i] = value;
			else if (kind == "scale") tween.to[i] *= value;
			else tween.to[i] += value;
		}
		if (method == "From") tween.Set(tween.from);
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number(args, "delay"), progress = Math.Min(1, (elapsed - delay) / Number(args, "time"));
		if (progress < 0) return;
		Set(from.Zip(to, (a, b) => a * (1 - progress) + b * progress).ToArray());
		if (progress < 1) return;
		if ((string)args["LoopType"] == "PingPong") {
			(from, to) = (to, from);
			elapsed = delay;
			return;
		}
		Stop();
		if (args.ContainsKey("oncomplete")) gameObject.SendMessage((string)args["oncomplete"]);
	}

	float[] Get () {
		switch (kind) {
			case "move": return new[] { transform.position.x, transform.position.y, transform.position.z };
			case "scale": return new[] { transform.localScale.x, transform.localScale.y, transform.localScale.z };
			case "color": var c = GetComponent<SpriteRenderer>().color; return new[] { c.r, c.g, c.b, c.a };
			case "value": return new[] { Number(args, "from") };
			default: return new float[3]; // rotate: the turns made so far
		}
	}

	void Set (float[] v) {
		switch (kind) {
			case "move": transform.position = new Vector3(v[0], v[1], v[2]); break;
			case "scale": transform.localScale = new Vector3(v[0], v[1], v[2]); break;
			case "color": GetComponent<SpriteRenderer>().color = new Color(v[0], v[1], v[2], v[3]); break;
			case "value": gameObject.SendMessage((string)args["onupdate"], v[0]); break;
			default: transform.Rotate(Vector3.forward * ((v[2] - turned) * 360)); turned = v[2]; break;
		}
	}

	void Stop () {
		gameObject.components.Remove(this);
		gone = true;
	}

	// Numbers come as float, double or int.
	static float Number (Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	static bool Same (Hashtable a, Hashtable b) => a.Count == b.Count && a.Keys.Cast<object>().All(k => b.ContainsKey(k) && Equals(a[k], b[k]));
}
