/*
 * Holds a target GameObject reference; its Start and Update bodies are empty.
 */
using UnityEngine;

public class arrowlook : MonoBehaviour {
	
	public GameObject target;

// Use this for initialization
void Start () {

	}
	
	// Update is called once per frame
	void Update () {


	}
}
