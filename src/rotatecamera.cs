/*
 * Copies CameraMain's world rotation onto Camera1 every frame, so the two cameras always face the
 * same way.
 */
using UnityEngine;

public class rotatecamera : MonoBehaviour {

	public GameObject Camera1;
	public GameObject CameraMain;
	Quaternion MainRotation;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		MainRotation = CameraMain.transform.rotation;
		Camera1.transform.rotation = MainRotation;
	}
}
