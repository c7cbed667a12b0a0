/*
 * Rotates its object by -5 degrees about local z every frame, so its speed depends on frame rate.
 */
using UnityEngine;

public class rotate_me : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{


		 transform.Rotate (0,0,-5);
	}
}
