/*
 * A debug text label kept as a singleton that appends each message on a new line. When isHide is
 * set it blanks its own Text in Awake and ignores all messages.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugLabel : SingletonMonoBehaviour<DebugLabel> {
    public bool isHide;

    public Text debugLabel;

    // Use this for initialization
    void Awake() {

        // Runs the base class's Awake first, since this Awake replaces it.
        base.Awake();

		if(isHide)
		// gets the Text attached to game object
		gameObject.GetComponent<Text>().text = string.Empty;
    }

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void SetMessage(string message) {

        if (isHide)
            return;

        //Resets Debug message after it goes beyond screen size
        if (debugLabel.text.Length > 300)
        {
            debugLabel.text = string.Empty;
        }

        debugLabel.text += "\n" + message;
    }
}
