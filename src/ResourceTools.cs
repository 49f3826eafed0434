/*
 * Loads a Resources asset and returns a copy; a missing path throws ArgumentException.
 */
using UnityEngine;

public static class ResourceTools {
	public static T Instantiate<T>(string path) where T : Object {
		return Object.Instantiate(Resources.Load<T>(path));
	}
}
