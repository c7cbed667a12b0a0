using UnityEngine;

public class SmoothFollowBB : MonoBehaviour {
	
	// The target we are following
	public Transform target;
	public int  distance;
	public float RotationX;
	public float RotationY;
	public float RotationZ;	
	void Start () {
		
	}
	
void LateUpdate () {
	// Early out if we don't have a target
	if (!target)
		return;
	transform.position = target.position-(target.forward.normalized*(distance)+new Vector3(RotationX,RotationY,RotationZ));
		transform.LookAt(target);
	}
	}
