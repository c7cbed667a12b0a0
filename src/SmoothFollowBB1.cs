using UnityEngine;

public class SmoothFollowBB1 : MonoBehaviour {
	
	// The target we are following
	public Transform target;
	public int  distance;

	void Start () {
		
	}
	
void LateUpdate () {
	// Early out if we don't have a target
	if (!target)
		return;
		transform.position = target.position-(-target.forward.normalized)*(distance)+new Vector3(0,-7,0);
		transform.LookAt(target);
	}
}
