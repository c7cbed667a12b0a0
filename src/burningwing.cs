/*
 * Holds references to a barrel, a burn material object and an alert panel; it has no behavior.
 */
using UnityEngine;

public class burningwing : MonoBehaviour {
	public Transform barrel;
	public GameObject burnmaterial;
	public GameObject alertpanel;
	// Use this for initialization

	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
