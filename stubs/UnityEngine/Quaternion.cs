// Stand-in for Unity's Quaternion.
using System;

namespace UnityEngine;

public struct Quaternion {
	public float x, y, z, w;

	public Quaternion(float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity => new Quaternion(0, 0, 0, 1);

	public static Quaternion AngleAxis(float angle, Vector3 axis) {
		float half = angle * MathF.PI / 360, sin = MathF.Sin(half);
		return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, MathF.Cos(half));
	}

	public static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t) {
		float x = a.x + (b.x - a.x) * t, y = a.y + (b.y - a.y) * t, z = a.z + (b.z - a.z) * t, w = a.w + (b.w - a.w) * t;
		float length = MathF.Sqrt(x * x + y * y + z * z + w * w);
		return new Quaternion(x / length, y / length, z / length, w / length);
	}
}
