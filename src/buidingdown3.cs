/*
 * When an object tagged Player leaves this trigger, enables the Animator on a3, which starts that
 * building's fall.
 */
using UnityEngine;

public class buidingdown3 : MonoBehaviour {
	
	public GameObject a3;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerExit(Collider other){
		
		
		if (other.gameObject.tag == "Player"){
			
			a3.GetComponent<Animator>().enabled = true;
			
			
		}
		
		
	}
	
	
}
