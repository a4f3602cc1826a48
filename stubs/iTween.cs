// Stand-in for the iTween animation plugin (not iTween itself): a tween ends where it would end,
// once its time and delay have passed on the engine clock.
using System;
using System.Collections;
using UnityEngine;

public static class iTween
{
	public enum LoopType { none, loop, pingPong }

	/// <summary>Sets x and/or y (local with "islocal") to the target when the move would end.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		float Arg(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Engine.Schedule(target, Arg("time") + Arg("delay"), () =>
		{
			var t = target.transform;
			var p = local ? t.localPosition : t.position;
			if (args.ContainsKey("x")) p.x = Arg("x");
			if (args.ContainsKey("y")) p.y = Arg("y");
			if (local) t.localPosition = p;
			else t.position = p;
		});
	}

	/// <summary>A punch ends where it began, so the scale stays as it is.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { }
}
