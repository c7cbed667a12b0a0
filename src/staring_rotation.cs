/*
 * When staring_movement is called, rotates this object about its z axis by minus
 * Aircraft_Handle.position.x degrees and moves it along local z by Aircraft_Handle.position.y.
 */
using UnityEngine;

public class staring_rotation : MonoBehaviour {
    public Aircraft_Handle aH;
    Vector3 str;
    Vector3 stp;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	void staring_movement ()
	{


		transform.Rotate (0, 0, -Aircraft_Handle.position.x);
		transform.Translate (0, 0, Aircraft_Handle.position.y);

	
	}

}
