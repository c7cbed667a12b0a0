/*
 * Base class for a component that a scene holds once. Instance is the one whose Awake registered
 * it, or, before any has, the first found in the scene. A subclass with its own Awake must call
 * base.Awake().
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {

	static T instance;

	public static T Instance {
		get {
			if (instance == null)
				instance = FindObjectOfType<T> ();
			return instance;
		}
	}

	protected virtual void Awake () {
		instance = this as T;
	}
}
