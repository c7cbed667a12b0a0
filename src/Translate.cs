/*
 * Spins and moves the object by fixed amounts each frame in its own local space. The amounts are
 * per frame, not per second, so the speed follows the frame rate.
 */
using UnityEngine;

public class Translate : MonoBehaviour {

	public float RotationSpeedX;
	public float RotationSpeedY;
	public float RotationSpeedZ;

	public float TranslationSpeedX;
	public float TranslationSpeedY;
	public float TranslationSpeedZ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (RotationSpeedX, RotationSpeedY, RotationSpeedZ);
		transform.Translate (TranslationSpeedX, TranslationSpeedY, TranslationSpeedZ);
	}
}
