// A small working replacement of the iTween plug-in (not iTween), written from the game's calls:
// Hash, MoveTo (x/y/z, islocal, time, easeInQuad, oncomplete) and ShakePosition (x/y, islocal, time).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad }

	Hashtable args;
	bool shake;
	float elapsed;
	Vector3 from;
	Vector3 offset;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves the object to the given x/y/z over the time, then sends oncomplete to it.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.place;
	}

	/// <summary>Shakes the object by a diminishing random offset that is taken off again at every step.</summary>
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.shake = true;
	}

	float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 place
	{
		get { return true.Equals(args["islocal"]) ? transform.localPosition : transform.position; }
		set { if (true.Equals(args["islocal"])) transform.localPosition = value; else transform.position = value; }
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float done = System.Math.Min(1, elapsed / Get("time", 1));
		if (shake)
		{
			place = place - offset;
			float left = 1 - done;
			offset = new Vector3((Random.value * 2 - 1) * Get("x", 0) * left, (Random.value * 2 - 1) * Get("y", 0) * left, (Random.value * 2 - 1) * Get("z", 0) * left);
			place = place + offset;
		}
		else
		{
			float eased = EaseType.easeInQuad.Equals(args["easetype"]) ? done * done : done;
			Vector3 to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
			place = from + (to - from) * eased;
		}
		if (done < 1)
			return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			gameObject.SendMessage((string)args["oncomplete"]);
	}
}
