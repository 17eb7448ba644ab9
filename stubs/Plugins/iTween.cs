// Replacement of the iTween plugin (outside code): a component on the target moves, scales or fades
// it over scaled time to the values given. Easing is always linear; "loop" starts again.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, bounce, easeOutExpo, easeInQuint, easeInQuad }
	public enum LoopType { none, loop }

	string kind;
	Hashtable args;
	float time, delay, elapsed;
	bool running, loop;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fade", args); }
	public static void FadeFrom (GameObject target, Hashtable args) { Launch (target, "fadefrom", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number (args, "time", 1);
		tween.delay = Number (args, "delay", 0);
		tween.loop = args ["looptype"] is LoopType l && l == LoopType.loop || "loop".Equals (args ["looptype"]);
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	/// <summary>The current value: position, scale, or the GUITexture's alpha in x.</summary>
	Vector3 Value
	{
		get {
			if (kind == "move")
				return transform.position;
			if (kind == "scale")
				return transform.localScale;
			return guiTexture ? new Vector3 (guiTexture.color.a, 0, 0) : Vector3.zero;
		}
		set {
			if (kind == "move")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else if (guiTexture) {
				Color c = guiTexture.color;
				c.a = value.x;
				guiTexture.color = c;
			}
		}
	}

	void Begin ()
	{
		running = true;
		from = to = Value;
		if (kind.StartsWith ("fade")) {
			to.x = Number (args, "alpha", Number (args, "a", to.x));
			if (kind == "fadefrom") {
				(from, to) = (to, from);
				Value = from;
			}
			return;
		}
		to = new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
	}

	void Update ()
	{
		if (!running) {
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			Begin ();
		}
		elapsed += Time.deltaTime;
		float f = time > 0 ? Mathf.Clamp01 (elapsed / time) : 1;
		Vector3 now = Value, target = Vector3.Lerp (from, to, f);
		// Only the values the tween was given move, so tweens of other axes run side by side.
		if (!kind.StartsWith ("fade")) {
			if (args.ContainsKey ("x")) now.x = target.x;
			if (args.ContainsKey ("y")) now.y = target.y;
			if (args.ContainsKey ("z")) now.z = target.z;
			target = now;
		}
		Value = target;
		if (f < 1)
			return;
		if (loop)
			elapsed = 0;
		else
			Destroy (this);
	}
}
