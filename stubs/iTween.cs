// Replacement for iTween: RotateBy and RotateTo about the z axis, run as a component of the target
// on the engine stand-in's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	float from, to, time, elapsed;

	bool pingpong;

	public static Hashtable Hash (params object [] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	// Turns by "z" degrees over "time" seconds.
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Rotate (target, args, target.transform.eulerAngles.z + Convert.ToSingle (args ["z"]));
	}

	// Turns to "z" degrees over "time" seconds; with "looptype" "pingpong" it swings back and forth
	// for as long as the object lives.
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Rotate (target, args, Convert.ToSingle (args ["z"]));
	}

	static void Rotate (GameObject target, Hashtable args, float to)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.eulerAngles.z;
		tween.to = to;
		tween.time = Convert.ToSingle (args ["time"]);
		tween.pingpong = "pingpong".Equals (args ["looptype"]);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = elapsed / time;
		if (pingpong)
			t = 1 - Math.Abs (t % 2 - 1);
		else if (t >= 1)
		{
			t = 1;
			Destroy (this);
		}
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y, from + (to - from) * t);
	}
}
