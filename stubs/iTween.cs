// Stand-in for iTween: MoveTo, MoveFrom and ScaleTo change an object's position or scale over the
// given time, a step each frame of game time; a path is followed point to point.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInOutSine,
		easeInOutQuad
	}

	Vector3[] path;
	bool scale, local;
	float time, elapsed;
	EaseType easeType;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false, false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, true, false);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, false, true);

	static void Launch(GameObject target, Hashtable args, bool from, bool scale)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.local = args["islocal"] is true;
		tween.time = Convert.ToSingle(args["time"]);
		// Without an easetype the move is linear here, while iTween's own default is easeOutExpo.
		tween.easeType = args["easetype"] is EaseType easeType ? easeType : EaseType.linear;
		Vector3 current = tween.Value;
		Vector3 end = scale ? (Vector3)args["scale"] : current;
		if (args["x"] != null)
		{
			end.x = Convert.ToSingle(args["x"]);
		}
		tween.path = args["path"] as Vector3[] ?? (from ? new[] { end, current } : new[] { current, end });
		tween.Value = tween.path[0];
	}

	Vector3 Value
	{
		get => scale ? transform.localScale : local ? transform.localPosition : transform.position;
		set
		{
			if (scale)
			{
				transform.localScale = value;
			}
			else if (local)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / time, 1f);
		if (easeType == EaseType.easeInOutSine)
		{
			t = (1f - (float)Math.Cos(Math.PI * t)) / 2f;
		}
		else if (easeType == EaseType.easeInOutQuad)
		{
			t = t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		}
		float along = t * (path.Length - 1);
		int i = Math.Min((int)along, path.Length - 2);
		Value = Vector3.Lerp(path[i], path[i + 1], along - i);
		if (elapsed >= time)
		{
			Destroy(this);
		}
	}
}
