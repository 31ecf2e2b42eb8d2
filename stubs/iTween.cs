// Replacement for the iTween tween plug-in: MoveTo and ScaleTo move an object's position or
// scale to the given x, y, z over "time" seconds of game time, linear for every ease type.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBack }

	bool _scale;
	Vector3 _from, _to;
	float _time, _done;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (target, args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Add (target, args, true);
	}

	static void Add (GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween._scale = scale;
		tween._from = scale ? target.transform.localScale : target.transform.position;
		tween._to = new Vector3 (Get (args, "x", tween._from.x), Get (args, "y", tween._from.y), Get (args, "z", tween._from.z));
		tween._time = Get (args, "time", 1);
	}

	static float Get (Hashtable args, string key, float value)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : value;
	}

	void Update ()
	{
		_done = Math.Min (_done + Time.deltaTime, _time);
		Vector3 v = _from + (_to - _from) * (_done / _time);
		if (_scale)
			transform.localScale = v;
		else
			transform.position = v;
		enabled = _done < _time;
	}
}
