// Stand-in for Unity's AudioSource: there is no sound device; it plays its clip from Play() until Stop().
namespace UnityEngine;

public class AudioSource : Component {
	public AudioClip clip;
	public bool loop;
	public float volume = 1, pitch = 1;

	public bool isPlaying { get; private set; }

	public void Play() => isPlaying = true;

	public void Stop() => isPlaying = false;
}
