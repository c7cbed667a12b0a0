/*
 * Declares lockRot with unused rotation fields and empty Start and Update.
 */
using UnityEngine;

public class lockRot : MonoBehaviour {

	public float av, bv, cv;
	private Vector3 rotn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
