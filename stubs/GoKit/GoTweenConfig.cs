// Replacement for GoKit's GoTweenConfig, written from WinScreen's calls: what a tween moves, its easing and its loops.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GoTweenConfig {
	public List<Func<object, bool, Action<float>>> properties = new List<Func<object, bool, Action<float>>>();
	/// <summary>
	/// Left unset, this is BackOut, the enum's first value, unlike GoKit, whose default ease is
	/// Linear.
	/// </summary>
	public GoEaseType easeType;
	public GoLoopType loopType;
	public int iterations = 1;

	public GoTweenConfig floatProp(string propertyName, float endValue) => property(propertyName, endValue, Mathf.LerpUnclamped);

	public GoTweenConfig colorProp(string propertyName, Color endValue) => property(propertyName, endValue, Color.LerpUnclamped);

	public GoTweenConfig localPosition(Vector3 endValue) => property("localPosition", endValue, Vector3.LerpUnclamped);

	public GoTweenConfig localRotation(Quaternion endValue) => property("localRotation", endValue, Quaternion.LerpUnclamped);

	public GoTweenConfig scale(Vector3 endValue) => property("localScale", endValue, Vector3.LerpUnclamped);

	public GoTweenConfig setEaseType(GoEaseType easeType) {
		this.easeType = easeType;
		return this;
	}

	public GoTweenConfig setIterations(int iterations) {
		this.iterations = iterations;
		return this;
	}

	public GoTweenConfig clearProperties() {
		properties.Clear();
		return this;
	}

	GoTweenConfig property<T>(string propertyName, T givenValue, Func<T, T, float, T> lerp) {
		properties.Add((target, isFrom) => {
			PropertyInfo property = target.GetType().GetProperty(propertyName);
			T current = (T)property.GetValue(target), start = isFrom ? givenValue : current, end = isFrom ? current : givenValue;
			return t => property.SetValue(target, lerp(start, end, t));
		});
		return this;
	}
}
