/*
 * Removes its own GameObject six seconds after Start, through a delayed Invoke of destroyMe.
 */
using UnityEngine;

public class destroyThis : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("destroyMe", 6f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void destroyMe(){
		
		Destroy(this.gameObject);
	}
}
