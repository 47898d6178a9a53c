/*
 * Serializable wrapper so Unity can store an int array of indexes.
 */
using System;
using UnityEngine;

[Serializable]
public class ArrayIndexes  {
	public int[] indexes;
}
