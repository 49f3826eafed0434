// Stand-in for Unity's Time: scaled time, moved on by Engine.Frame.
namespace UnityEngine;

public static class Time {
	public static float time, deltaTime, timeScale = 1;
}
