// Replacement for GoKit's Go, written from WinScreen's calls: starts tweens and moves them each frame in scaled time.
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour {
	static Go instance;
	List<GoTween> tweens = new List<GoTween>();

	public static GoTween to(object target, float duration, GoTweenConfig config) => add(new GoTween(target, duration, config, false));

	public static GoTween from(object target, float duration, GoTweenConfig config) => add(new GoTween(target, duration, config, true));

	static GoTween add(GoTween tween) {
		if (instance == null || !Engine.roots.Contains(instance.gameObject)) instance = new GameObject("GoKit").AddComponent<Go>();
		instance.tweens.Add(tween);
		return tween;
	}

	void Update() {
		tweens.RemoveAll(tween => tween.update(Time.deltaTime));
	}
}
