/*
 * A HeliController subclass that spins its object about its local x axis at 100 degrees per
 * second.
 */
using UnityEngine;

public class planetyremove : HeliController {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate(Vector3.right * 100f * Time.deltaTime);
	}
}
