/*
 * Turns the plane's first collision with an Environment- or Water-tagged object into a crash. It
 * marks the game failed in Game_Manager and in the Failed PlayerPrefs key, broadcasts
 * planecontroller_destroy into the plane, stops the SmoothFollowCSharp camera, enables gravity,
 * pushes the plane once, spawns an effect just above it and hides its shadow. The static flags
 * environment_collision and isWaterDetected tell other scripts which kind of crash happened. A
 * land crash also makes the plane's box collider solid and freezes the body 0.6 s later, while a
 * water crash disables the camera helper's colliders. planeRgb is fetched at Start.
 */
using UnityEngine;

public class collisionDetect : MonoBehaviour {


	public GameObject planeObj;
	public GameObject cameraHelper;
	public GameObject plane_Shadow;
	private Rigidbody planeRgb;
	private HeliController heli;

	public GameObject explosionPrefab;
	private bool planeCrash;
	private bool forceAp = true;
	
	private bool explodeOnce = true;
	public static bool environment_collision;
	public static bool isWaterDetected = false;
	public GameObject waterImpact;

	public SmoothFollowCSharp sF;

	void Start () 
	{

		setActive ();
		environment_collision = false;
		isWaterDetected = false;
	}


	void setActive ()
	{

		planeRgb = planeObj.GetComponent<Rigidbody>();
	}

	void Update () 
	{
	
	}	
	

	void OnCollisionEnter (Collision collision) 
	{
		// planeCrash latches on the first crash, so later contacts, even with the other tag, are
		// ignored.
		if (!planeCrash) 
		{
			if (collision.gameObject.tag == "Environment") 
			{
	

				planeCrash = true;
				set_failed_true();
				PlayerPrefs.SetInt("Failed",1);
				isWaterDetected = false;
				environment_collision = true;
					planeRgb.useGravity = true;
				if (explodeOnce) 
				{

	
					
					destroyMessage();
					explodeOnce = false;
					sF.enabled = false;
					// Land passes 3000 and water passes 5000, but the forceAp latch lets only the
					// first applyForce call add force.
					applyForce (3000);
					PlaySound.instance.PlayCrashSound();
					Instantiate (explosionPrefab, planeObj.transform.position + new Vector3(0f,0.1f,0f), transform.rotation);
					plane_Shadow.SetActive(false);
			}
			}
			
			
			if (collision.gameObject.tag == "Water") 
			{
				
				
				destroyMessage();
				planeCrash = true;
				getColliders ();		
				Game_Manager.isFailed = true;
				PlayerPrefs.SetInt("Failed",1);
				isWaterDetected = true;
				planeRgb.useGravity = true;
				applyForce(5000);
				Instantiate (waterImpact, planeObj.transform.position + new Vector3(0f,0.3f,0f), transform.rotation);
				plane_Shadow.SetActive(false);

				
				
			}
		}
	}


	void set_failed_true ()
	{
		Game_Manager.isFailed = true;
		planeObj.GetComponent<BoxCollider>().isTrigger = false;
		Invoke ("freez_it", 0.6f);
		
	}
	
	void applyForce (int force)
	{
		if (forceAp) 
		{
			forceAp = false;
			planeRgb.AddForce(Vector3.forward * force);
		}
	}

	void getColliders ()
	{
		
		BoxCollider[] planeColliders = cameraHelper.GetComponents<BoxCollider>();
		
		foreach (BoxCollider bCollider in planeColliders)
		{
			bCollider.enabled = false;
		}
		
		cameraHelper.GetComponent<CapsuleCollider>().enabled = false;		
		
		sF.enabled = false;
		

	}

	void destroyMessage ()
	{		
		planeObj.BroadcastMessage ("planecontroller_destroy", SendMessageOptions.DontRequireReceiver);		
	}


	void freez_it ()
	{
		
		planeObj.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.FreezeAll;
	}
}
