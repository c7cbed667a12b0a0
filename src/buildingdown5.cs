/*
 * When an object tagged Player leaves this trigger, enables the Animator on a5, which starts that
 * building's fall.
 */
using UnityEngine;

public class buildingdown5 : MonoBehaviour {
	
	public GameObject a5;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerExit(Collider other){
		
		
		if (other.gameObject.tag == "Player"){
			
			a5.GetComponent<Animator>().enabled = true;
			
			
		}
		
		
	}
	
	
}
