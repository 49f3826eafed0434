// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random {
	static System.Random random = new System.Random();

	/// <summary>
	/// Never reaches 1 here, unlike Unity's value, which can be 1.
	/// </summary>
	public static float value => (float)random.NextDouble();

	public static float Range(float min, float max) => min + value * (max - min);

	public static int Range(int min, int max) => random.Next(min, max);
}
