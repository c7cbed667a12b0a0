/*
 * Acts only on the first segull-tagged object to enter this trigger. It detaches segull_obj,
 * destroys the entering object, shows the smoke trail and sets HeliController.isPlane_hitted. At
 * 0.5 s the time scale returns to 1 and the gameplay UI and joystick appear. At 0.8 s the main
 * camera and its SmoothFollow are enabled, and segull_obj and this object are destroyed.
 */
using UnityEngine;

public class triggerEnterRing : MonoBehaviour {

	private bool collide_once = true;

	public GameObject activate_SmokeTrail;
	public GameObject segull_obj;
	public Camera main_camera;

	public GameObject game_play;
	public GameObject joystick;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider coll) 
	{

		if (collide_once) 
		{

			if (coll.gameObject.tag == "segull") 
			{
				collide_once = false;
				segull_obj.transform.parent = null;
				Destroy(coll.gameObject);
				Invoke("destroy_seg",0.8f);
				activate_SmokeTrail.SetActive(true);
				HeliController.isPlane_hitted = true;
				Invoke("time_scale",0.5f);
				
				
			}
		}
	}
	
	void time_scale ()
	{

		Time.timeScale = 1;
		game_play.SetActive(true);
		joystick.SetActive(true);
	}
	
	void destroy_seg ()
	{
		
		
		main_camera.GetComponent<SmoothFollowCSharp>().enabled = true;
		main_camera.enabled = true;
		
		Destroy (segull_obj);
		Destroy (this.gameObject);
		
		
		
	}
	
	
}
