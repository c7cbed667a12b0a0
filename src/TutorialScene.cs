/*
 * Loads the scene named Menu when BackToTitle is called, leaving the tutorial for the title
 * screen.
 */
using UnityEngine;

public class TutorialScene : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	

	// Update is called once per frame
	void Update () {
	
	}
	
	public void BackToTitle () {
		Application.LoadLevel ("Menu");
	}
	
}                          //end of class
