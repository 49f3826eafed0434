// Stand-in for Unity's Input: the host sets the keys released this frame and the sticks' values.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input {
	public static HashSet<string> released = new HashSet<string>();
	public static Dictionary<string, float> axes = new Dictionary<string, float>();

	public static bool GetKeyUp(string name) => released.Contains(name.ToLower());

	public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString());

	/// <summary>
	/// An unknown axis gives 0 here; Unity throws.
	/// </summary>
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}
