/*
 * Blinks two guide arrows in turn. Every 0.7 seconds, starting 0.7 seconds after Start, one
 * renderer is turned off and the other on.
 */
using UnityEngine;

public class animateArrow : MonoBehaviour {

	public MeshRenderer Arrow1;
	public MeshRenderer Arrow2;

	/// <summary>
	/// True means the next tick hides Arrow1 and shows Arrow2.
	/// </summary>
	bool isActive = true;

	// Use this for initialization
	
	
	void Start () {


		InvokeRepeating ("animate_Arrow", 0.7f, 0.7f);

	}	
	void animate_Arrow(){
		
		if(isActive){
			isActive = false;
			
			Arrow1.enabled = false;
			Arrow2.enabled = true;
		}else{
			
			isActive = true;
			Arrow1.enabled = true;
			Arrow2.enabled = false;
			
		}

	}
}
