/*
 * Declares followLines, a component whose Start and Update are empty.
 */
using UnityEngine;

public class followLines : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
