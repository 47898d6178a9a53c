/*
 * Holds positions as a Vector3 array, a Transform array or a path name; selected is 0, 1 or 2,
 * indexing the choices labels.
 */
using UnityEngine;

public class Vector3OrTransformArray  {
	public static readonly string[] choices = new string[] {"Vector3", "Transform", "Path" };

	public static readonly int vector3Selected = 0;
	public static readonly int transformSelected = 1;
	public static readonly int iTweenPathSelected = 2;
	public int selected;
	public Vector3[] vectorArray;
	public Transform[] transformArray;
	public string pathName;
}
