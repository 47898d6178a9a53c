/*
 * Holds either a Vector3 or a Transform; selected is 0 or 1, matching the choices labels.
 */
using UnityEngine;

public class Vector3OrTransform  {
	public static readonly string[] choices = new string[] {"Vector3", "Transform" };

	public static readonly int vector3Selected = 0;
	public static readonly int transformSelected = 1;
	public int selected;
	public Vector3 vector;
	public Transform transform;
}
