/*
 * Reading instance creates a T on a new object when none is set; Awake records it and keeps it
 * through scene loads.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	public static T instance {
		get {
			if (field == null) {
				new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return field;
		}
		private set;
	}

	protected void Awake() {
		instance = this as T;
		DontDestroyOnLoad(gameObject);
	}
}
