/*
 * Toggles the SpriteRenderer on and off every 0.27 s, starting 0.27 s after Start, to make the
 * sprite blink.
 */
using UnityEngine;

public class blink : MonoBehaviour {
    private SpriteRenderer sp;
	void Start () {
        sp = gameObject.GetComponent<SpriteRenderer>();
        InvokeRepeating("blinking", 0.27f, 0.27f);
	}
    void blinking()
    {
        if(gameObject.activeInHierarchy)
        sp.enabled = !sp.enabled;
    }
	
	
}
