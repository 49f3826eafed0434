// Stand-in for Unity's Transform: place, turn and size; a parent adds its place only.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
	public Vector3 localPosition { get; set; }
	public Quaternion localRotation { get; set; } = Quaternion.identity;
	public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	internal List<Transform> children = new List<Transform>();

	public Transform parent {
		get;
		// Unity accepts null and unlinks the old parent; this setter does neither.
		set {
			field = value;
			value.children.Add(this);
			Engine.roots.Remove(gameObject);
		}
	}

	public Transform root => parent == null ? this : parent.root;

	public Vector3 position {
		get => parent == null ? localPosition : parent.position + localPosition;
		set => localPosition = parent == null ? value : value - parent.position;
	}
}
