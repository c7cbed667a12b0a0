/*
 * Copies CameraMain's world rotation onto Camera1 every frame, so the two cameras always face the
 * same way.
 */
using UnityEngine;

public class rotatecamera : MonoBehaviour {

	public GameObject Camera1;
	public GameObject CameraMain;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Camera1.transform.rotation = CameraMain.transform.rotation;
	}
}
