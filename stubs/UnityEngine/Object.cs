// Stand-in for Unity's Object: a named asset or scene part, and copies of it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	internal Object clone() => (Object)MemberwiseClone();

	public static T Instantiate<T>(T original) where T : Object {
		if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
		// A Component is copied alone here, unlike Unity, which copies its whole GameObject and
		// returns the copy's matching component.
		if (!(original is GameObject prefab)) return (T)original.clone();
		Dictionary<Object, Object> map = new Dictionary<Object, Object>();
		GameObject copy = prefab.copy(map);
		foreach (Object part in map.Values)
			for (Type type = part.GetType(); type != null; type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue(part);
					if (value is Object o && map.ContainsKey(o)) field.SetValue(part, map[o]);
					if (value is List<Transform> children) field.SetValue(part, children.ConvertAll(child => (Transform)map[child]));
				}
		Engine.roots.Add(copy);
		foreach (MonoBehaviour behaviour in copy.GetComponentsInChildren<MonoBehaviour>()) behaviour.call("Awake");
		return copy as T;
	}

	public static void DontDestroyOnLoad(Object target) {
		((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}
}
