// Stand-in for Unity's SceneManager: the scene asked for is built at the end of the frame.
namespace UnityEngine.SceneManagement;

public static class SceneManager {
	public static void LoadScene(int sceneBuildIndex) => Engine.load = sceneBuildIndex;

	public static void LoadScene(string sceneName) => LoadScene(Engine.scenes.FindIndex(scene => scene.name == sceneName));
}
