// Stand-in for Unity's MonoBehaviour: the engine calls Awake, Start and Update by name, and runs coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Component {
	internal bool started;
	List<IEnumerator> routines;

	internal void call(string method) {
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	/// <summary>
	/// Returns nothing here, unlike Unity's StartCoroutine, which returns a Coroutine handle.
	/// </summary>
	public void StartCoroutine(IEnumerator routine) {
		(routines ??= new List<IEnumerator>()).Add(routine);
		step(routine);
	}

	internal void resume() {
		if (routines == null) return;
		foreach (IEnumerator routine in routines.ToArray())
			if (!(routine.Current is WaitForSeconds wait && Time.time < wait.end)) step(routine);
	}

	void step(IEnumerator routine) {
		if (!routine.MoveNext()) routines.Remove(routine);
	}
}
