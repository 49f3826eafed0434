// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine;

public static class Mathf {
	public const float PI = MathF.PI;

	public static float Cos(float f) => MathF.Cos(f);

	public static float Sign(float f) => f >= 0 ? 1 : -1;

	public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;
}
