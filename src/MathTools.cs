/*
 * Gives a wave rising from 0 at t=0 to 1 at t=0.5, then back to 0 at t=1.
 */
using UnityEngine;

public static class MathTools {
	public static float CosineWave(float t) {
		return (1f - Mathf.Cos(t * Mathf.PI * 2f)) * 0.5f;
	}
}
