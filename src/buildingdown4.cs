/*
 * When an object tagged Player leaves this trigger, enables the Animator on a4, which starts that
 * building's fall.
 */
using UnityEngine;

public class buildingdown4 : MonoBehaviour {
	
	public GameObject a4;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerExit(Collider other){
		
		
		if (other.gameObject.tag == "Player"){
			
			a4.GetComponent<Animator>().enabled = true;
			
			
		}
		
		
	}
	
	
}
