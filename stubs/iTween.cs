// Stand-in for the iTween plug-in: named paths of nodes, and PutOnPath, which places an object at
// a fraction of a path's length. Nothing is tweened over time, so Stop has nothing to stop.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	/// <summary>The nodes of the path by that name on an active object, or null.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath path in Host.Live<iTweenPath>())
			if (path.pathName == requestedName) return path.nodes.ToArray();
		return null;
	}
}

public class iTween
{
	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		float length = 0f;
		for (int i = 1; i < path.Length; i++) length += Vector3.Distance(path[i - 1], path[i]);
		float left = Mathf.Clamp(percent, 0f, 1f) * length;
		for (int i = 1; i < path.Length; i++)
		{
			float part = Vector3.Distance(path[i - 1], path[i]);
			if (left <= part || i == path.Length - 1)
			{
				target.transform.position = Vector3.Lerp(path[i - 1], path[i], part > 0f ? Mathf.Clamp(left / part, 0f, 1f) : 0f);
				return;
			}
			left -= part;
		}
		target.transform.position = path[0];
	}

	public static void Stop(GameObject target) { }
}
