/*
 * Each frame sets this object's z rotation to the angle between the player's position vector and a
 * target's forward direction, minus 90. With several targets, the last target decides the
 * rotation.
 */
using UnityEngine;

public class indictorDir : MonoBehaviour {

	public Transform[] targets;
	public GameObject player_obj;
	private Vector3 player ;
	private float angleVal;
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		player = player_obj.transform.position;
		
		foreach (Transform target in targets)
		{
			angleVal = Vector3.Angle(player, target.forward);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, angleVal-90.0f);
		}


	}
}
