// Stand-in for Unity's AudioListener.
namespace UnityEngine;

public class AudioListener : Component {
}
