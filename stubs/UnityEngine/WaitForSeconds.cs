// Stand-in for Unity's WaitForSeconds: a coroutine waits until this much scaled time has passed.
namespace UnityEngine;

public class WaitForSeconds {
	internal float end;

	public WaitForSeconds(float seconds) {
		// Timed from creation here, not from the yield as in Unity.
		end = Time.time + seconds;
	}
}
