// Stand-in for the Unity player: the scene's objects, the build's scenes, and the frames that the host runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine {
	public static List<GameObject> roots = new List<GameObject>();
	public static List<(string name, Action build)> scenes = new List<(string, Action)>();
	public static string scene;
	internal static int load = -1;

	public static void Frame(float seconds) {
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		List<MonoBehaviour> live = roots.SelectMany(root => root.GetComponentsInChildren<MonoBehaviour>()).ToList();
		foreach (MonoBehaviour behaviour in live.Where(behaviour => !behaviour.started).ToList()) {
			behaviour.started = true;
			behaviour.call("Start");
		}
		live.ForEach(behaviour => behaviour.call("Update"));
		live.ForEach(behaviour => behaviour.resume());
		Input.released.Clear();
		if (load < 0) return;
		roots.RemoveAll(root => !root.kept);
		scene = scenes[load].name;
		Action build = scenes[load].build;
		load = -1;
		build();
	}
}
