/*
 * Spins its object about its local z axis at 100 degrees per second, whatever the frame rate.
 */
using UnityEngine;

public class ringrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(Vector3.forward * 100f * Time.deltaTime);
	}
}
