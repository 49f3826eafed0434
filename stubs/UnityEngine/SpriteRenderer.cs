// Stand-in for Unity's SpriteRenderer: what a sprite would be drawn with.
namespace UnityEngine;

public class SpriteRenderer : Component {
	public Sprite sprite;

	public Color color { get; set; } = Color.white;
}
