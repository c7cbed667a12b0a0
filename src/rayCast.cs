/*
 * Every 0.5 s until the game fails, casts a ray straight down from this object. It sets isWater
 * for a Water-tagged hit; for any other hit it sets isLandDistance when the rayEm-tagged emitter
 * is within 2.4 units of the hit point.
 */
using UnityEngine;

public class rayCast : MonoBehaviour {

	private float distance;
	public static bool isWater = false;
	public static bool isLandDistance;
	public Vector3 myPos;
	Transform rayEmiter;
	void Start () 
	{
		rayEmiter = GameObject.FindGameObjectWithTag ("rayEm").transform;
		InvokeRepeating("raycaster", 0.5f, 0.5f);
		isWater = false;

	}
	void Update () 
	{
	
	}

	void raycaster () 
	{
		if (Game_Manager.isFailed == false) 
		{
			myPos = rayEmiter.position;
			
			Vector3 down = transform.TransformDirection(Vector3.down);
			Debug.DrawRay(transform.position, down, Color.green);
			RaycastHit hit;		
			
			if(Physics.Raycast(transform.position,down,out hit))
			{
				

				// On a water hit, or when nothing is hit, isLandDistance keeps its previous value.
				if(hit.collider.gameObject.tag == "Water")
				{
					isWater = true;
				}
				
				else
				{
					isWater = false;
					
					distance = Vector3.Distance(myPos, hit.point);
					
					if(distance < 2.4f)
					{
						isLandDistance = true;	
					}
					
					else
					{
						isLandDistance = false;	
					}
				}
				
			}
		}
		}
	}
