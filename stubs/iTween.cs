// Stand-in for the iTween animation library (outside code, not to be had here): Hash and MoveTo
// along a "path" over "time" seconds, and iTweenPath, the named path of nodes; own code.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3[] path;
	float time, start;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves target through the path's points, evenly along its length, ending on the last.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.path = (Vector3[])args["path"];
		tween.time = Convert.ToSingle(args["time"]);
		tween.start = Time.time;
	}

	void Update()
	{
		float length = 0;
		for (int i = 1; i < path.Length; i++) length += (path[i] - path[i - 1]).magnitude;
		float along = length * Math.Min(1, (Time.time - start) / time);
		for (int i = 1; i < path.Length; i++)
		{
			var step = path[i] - path[i - 1];
			if (along <= step.magnitude || i == path.Length - 1)
			{
				transform.position = path[i - 1] + step * Math.Min(1, along / step.magnitude);
				return;
			}
			along -= step.magnitude;
		}
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	/// <summary>The nodes of the active path of that name.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		return UnityHost.scene.Where(g => g.live).Select(g => g.GetComponent<iTweenPath>())
			.First(p => p != null && p.pathName == requestedName).nodes;
	}
}
