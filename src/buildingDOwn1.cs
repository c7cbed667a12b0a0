/*
 * Enables the Animator on a2 when any collider leaves this trigger, whether it is tagged Player or
 * not.
 */
using UnityEngine;

public class buildingDOwn1 : MonoBehaviour {

	public GameObject a2;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerExit(){
		
		
		a2.GetComponent<Animator>().enabled = true;
		
		
	}
	
	
}
