/*
 * Tilts the camera by steering input (the calibrated accelerometer offset on Android, the
 * Horizontal/Vertical axes elsewhere), easing its local angles while above height 20 and snapping
 * back to the start rotation otherwise.
 */
using UnityEngine;

public class CamController : MonoBehaviour {

	private Vector3 rot,startPos;
	Vector3 input;
	void Start () {

		startPos=rot=transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		input =Application.platform== RuntimePlatform.Android? AccelerometerCalibrator.CalliberatedInput : new Vector3(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"),0);
		if(transform.position.y>20)
		{
		rot.x=Mathf.LerpAngle(rot.x,input.y*45,Time.deltaTime*1.75f);
		rot.y=Mathf.LerpAngle(rot.y,input.x*70,Time.deltaTime*1.5f);
		rot.z=Mathf.LerpAngle(rot.z, input.x*50, Time.deltaTime*1.5f);
		transform.localEulerAngles=rot;
		}
		else transform.localEulerAngles=startPos;
	}

}
