/*
 * Component whose Start, Update and LateUpdate bodies are all empty, so it has no behavior.
 */
using UnityEngine;

public class boxsee : MonoBehaviour {

// Use this for initialization
void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
// LateUpdate is called after all Update functions have been called
	void LateUpdate () {
		
	}
}
