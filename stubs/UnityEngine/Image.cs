// Stand-in for Unity's UI Image.
namespace UnityEngine.UI;

public class Image : Component {
	public Color color { get; set; } = Color.white;
}
