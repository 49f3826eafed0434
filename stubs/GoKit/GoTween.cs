// Replacement for GoKit's GoTween: moves its target's properties frame by frame with its easing and loops.
using System;
using System.Collections.Generic;
using System.Linq;

public class GoTween {
	List<Action<float>> setters;
	float duration, elapsed;
	GoEaseType easeType;
	GoLoopType loopType;
	int iterations;

	public GoTween(object target, float duration, GoTweenConfig config, bool isFrom) {
		this.duration = duration;
		easeType = config.easeType;
		loopType = config.loopType;
		iterations = config.iterations;
		setters = config.properties.Select(property => property(target, isFrom)).ToList();
		set(0);
	}

	internal bool update(float deltaTime) {
		elapsed += deltaTime;
		bool done = iterations >= 0 && elapsed >= duration * iterations;
		int cycle = done ? iterations - 1 : (int)(elapsed / duration);
		float t = done ? 1 : elapsed / duration - cycle;
		set(loopType == GoLoopType.PingPong && cycle % 2 == 1 ? 1 - t : t);
		return done;
	}

	void set(float t) {
		float eased = easeType switch {
			GoEaseType.BackOut => 1 - backIn(1 - t, 1.70158f),
			GoEaseType.BackInOut => t < .5f ? backIn(2 * t, 2.5949095f) / 2 : 1 - backIn(2 - 2 * t, 2.5949095f) / 2,
			GoEaseType.SineInOut => (1 - MathF.Cos(MathF.PI * t)) / 2,
			_ => t * t * t * t
		};
		foreach (Action<float> setter in setters) setter(eased);
	}

	static float backIn(float t, float overshoot) => t * t * ((overshoot + 1) * t - overshoot);
}
