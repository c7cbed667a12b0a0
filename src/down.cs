/*
 * Moves its object down 50 units per second along its local axis, every frame.
 */
using UnityEngine;

public class down : MonoBehaviour {
	

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		transform.Translate (Vector3.down * 50f * Time.deltaTime);
		}
	
}
