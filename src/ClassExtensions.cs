using UnityEngine;
using UnityEngine.UI;

public static class ClassExtensions {
	public static void setAlpha(this SpriteRenderer renderer, float alpha) {
		Color c = renderer.color;
		c.a = alpha;
		renderer.color = c;
	}
}
