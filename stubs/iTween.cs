// Stand-in for iTween (a Unity asset, not served as a package): a small working replacement of the calls that the
// game makes. A tween puts the object at its end value at once; time, delay and ease are not played out.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear,
		easeInOutQuad
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable _hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			_hash[args[i]] = args[i + 1];
		}
		return _hash;
	}

	/// <summary>"position" is a Vector3 or a Transform to move onto.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform _to = args["position"] as Transform;
		target.transform.position = _to != null ? _to.position : (Vector3)args["position"];
	}

	/// <summary>Turns the object to the local y angle "y".</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 _angles = target.transform.localEulerAngles;
		target.transform.localRotation = Quaternion.Euler(_angles.x, (float)args["y"], _angles.z);
	}
}
