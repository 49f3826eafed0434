/*
 * Unity helpers: setAlpha changes only a sprite's alpha, and PopRandom removes and returns a
 * random element from a list that must not be empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class ClassExtensions {
	public static void setAlpha(this SpriteRenderer renderer, float alpha) {
		Color c = renderer.color;
		c.a = alpha;
		renderer.color = c;
	}

	public static T PopRandom<T>(this List<T> list) {
		int i = Random.Range(0, list.Count);
		T item = list[i];
		list.RemoveAt(i);
		return item;
	}
}
