// Stand-in for Unity's GameObject: its components, its children, shown or hidden.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
	public Transform transform;
	public bool activeSelf = true;
	internal bool kept;
	internal List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.roots.Add(this);
	}

	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	/// <summary>
	/// Only sets the flag here; Unity also calls OnEnable or OnDisable on the object's scripts.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component {
		T component = Activator.CreateInstance<T>();
		component.gameObject = this;
		components.Add(component);
		if (component is MonoBehaviour behaviour && Engine.roots.Contains(transform.root.gameObject)) behaviour.call("Awake");
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T[] GetComponentsInChildren<T>() => activeSelf ? components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray() : new T[0];

	internal GameObject copy(Dictionary<Object, Object> map) {
		GameObject copy = (GameObject)clone();
		map[this] = copy;
		copy.components = components.ConvertAll(component => (Component)(map[component] = component.clone()));
		foreach (Transform child in transform.children) child.gameObject.copy(map);
		return copy;
	}
}
