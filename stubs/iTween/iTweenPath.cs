// Stands in for iTween's path editor component (iTweenPath): a named list of nodes.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	// The nodes of the level's path of that name, or null when there is none.
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject o in Engine.objects)
		{
			foreach (iTweenPath path in o.GetComponents<iTweenPath>())
			{
				if (path.pathName == requestedName)
				{
					return path.nodes.ToArray();
				}
			}
		}
		return null;
	}
}
