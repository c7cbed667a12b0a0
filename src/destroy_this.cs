/*
 * Collectible checkpoint. On the Player's first entry into its trigger, it spawns the particle at
 * the player, activates checkpoint this_number, counts itself, turns green and plays the collect
 * sound. It is destroyed 0.3 seconds later.
 */
using UnityEngine;

public class destroy_this : MonoBehaviour {

	public int this_number;
	public GameObject particle;

	private bool play_once = true;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "Player" && play_once){

			// The cleared flag and the disabled collider both stop a repeat entry during the 0.3
			// seconds before destruction from being counted twice.
			play_once = false;

			Instantiate(particle, col.transform.position, Quaternion.identity);
			Invoke("destroy_this_obj",0.3f);

			Follow_Checkpoints.Chk_instance.activate_checkpoint(this_number);

			Game_Manager.sprite_obj_count++;

			GetComponent<BoxCollider>().enabled = false;

			SpriteRenderer rend = gameObject.GetComponent<SpriteRenderer>();
			rend.material.SetColor("_Color",Color.green);
			PlaySound.instance.PlayCollectSound();

			print("play here sound");

		}


	}

	void destroy_this_obj(){
			

		
		 play_once = true;
		Destroy(gameObject);


		
	}
}
