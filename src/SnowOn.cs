/*
 * Turns on the snow object when a collider tagged Player enters this trigger; nothing turns it off
 * again.
 */
using UnityEngine;

public class SnowOn : MonoBehaviour {
	public GameObject snow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
		snow.SetActive(true);
		}
	}
}
