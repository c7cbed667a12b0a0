/*
 * Update turns this object's Rigidbody speed into mph and kph, writes a scaled kph value to the
 * speedText label and stores twice that value in speedMov. OnGUI draws a dial and rotates a needle
 * about the dial's centre by speedMov measured against topSpeed.
 */
using UnityEngine;
using UnityEngine.UI;


public class speedometer : MonoBehaviour
{
	public double mph;
	public double kph;
	public float displayV;

	private Text speed;
	public Texture2D dialTex;
	public Texture2D needleTex;
	public float topSpeed;
	public float stopAngle;
	public float topSpeedAngle;
	public float speedMov;
	public GameObject speedText;
	
	Text spText;


	void Start()
	{
		mph = 0;
		kph = 0;

		spText =  speedText.GetComponent<Text>();	   	  
		
	}


	void Update()
	{
	
		// Speed in m/s times 2.237 gives mph and times 3.6 gives km/h. At 50 m/s kph is 180, the
		// label reads 1800.000 and speedMov is 3600.
		mph = GetComponent<Rigidbody> ().velocity.magnitude * 2.237;
		kph = GetComponent<Rigidbody> ().velocity.magnitude * 3.6;
		displayV =  (float)kph * 10f;
		spText.text = displayV.ToString ("0.000") ;
		speedMov = displayV * 2;

		
	}

	void OnGUI () {

		GUI.DrawTexture (new Rect (Screen.width * 0.45f, Screen.height * 0.75f, Screen.width * 0.15f, Screen.width * 0.15f), dialTex);
		// Create a pivot in the middle of the speedometer
		Vector2 pivot = new Vector2 (Screen.width * 0.45f + Screen.width * 0.15f / 2, Screen.height * 0.75f + Screen.width * 0.15f / 2);
		// lerpFactor returns a value of 0 to 1 depending on the vehicle's speed
		float lerpFactor = speedMov/ topSpeed;
		// linear interpolate the needle's angle
		float angle = Mathf.Lerp(stopAngle, topSpeedAngle, lerpFactor);
		// Rotate the Gui based on the vehicle's speed.  The lerpFactor acts as the percentage.
		GUIUtility.RotateAroundPivot(angle, pivot);               
		GUI.DrawTexture(new Rect(pivot.x, pivot.y - needleTex.height / 2, Screen.width * 0.06f, needleTex.height *0.5f), needleTex);
	}
}
