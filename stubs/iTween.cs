// Stand-in for the iTween tweening library: MoveTo, FadeTo and ScaleTo really move, fade and
// scale over time after their delay, frame by frame in scaled time. Every easing is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private string kind;
	private float from1, from2;
	private bool running;
	private double startTime;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd trailing argument is dropped silently here, while iTween's own Hash logs an error
		// and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.startTime = Time.time + Number("delay", 0, args);
	}

	static float Number (string key, float otherwise, Hashtable args)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update ()
	{
		if (Time.time < startTime) return;
		if (!running) {
			running = true;
			from1 = kind == "fade" ? guiTexture.color.a : kind == "move" ? transform.position.x : transform.localScale.x;
			from2 = kind == "move" ? transform.position.y : transform.localScale.y;
		}
		float t = Math.Min(1, (float)((Time.time - startTime) / Number("time", 1, args)));
		if (kind == "fade") {
			Color c = guiTexture.color;
			c.a = from1 + (Number("alpha", from1, args) - from1) * t;
			guiTexture.color = c;
		} else {
			float x = from1 + (Number("x", from1, args) - from1) * t;
			float y = from2 + (Number("y", from2, args) - from2) * t;
			if (kind == "move") transform.position = new Vector3(x, y, transform.position.z);
			else transform.localScale = new Vector3(x, y, transform.localScale.z);
		}
		if (t >= 1) Destroy(this);
	}
}
