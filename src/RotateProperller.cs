using UnityEngine;

public class RotateProperller : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("Failed", 0);
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Failed")==0)
			transform.Rotate(0,0,speed);
	}
}
