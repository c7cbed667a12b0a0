using UnityEngine;

public class AccelerometerCalibrator : MonoBehaviour {
	private static Vector3 FirstInput;
	public static Vector3 CalliberatedInput;
	private static Vector3 initCallibrate;
	// Use this for initialization
	void Start () {
				FirstInput = Vector3.zero;
			FirstInput  =	Input.acceleration; 
		
		}
	
	// Update is called once per frame
	void Update () {
		CalliberatedInput = (Input.acceleration) - FirstInput;
	}
	public static void Calliberate()
	{
		FirstInput =	Input.acceleration; 
	}
}
