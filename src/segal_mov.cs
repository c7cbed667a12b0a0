/*
 * Moves this object toward a per-aircraft target at 5 units per second. The target is chosen from
 * target_obj by Store_Manager.plane_number. The move only happens when the stored health_Index was
 * above zero at Start.
 */
using UnityEngine;

public class segal_mov : MonoBehaviour {
    public Transform[] target_obj;
	private Transform target;
    private bool mov = false;
    
	void Start () {
		switch (Store_Manager.plane_number)
        {
            case 0:
               target =target_obj[0];
                break;
            case 1:
                target =target_obj[1];
                break;
            case 2:
                target = target_obj[2];
                break;
            case 3:
                target = target_obj[3];
                break;
            case 4:
                target = target_obj[4];
                break;
            case 5:
                target = target_obj[5];
                break;
            case 6:
                target = target_obj[6];
                break;
        }
		// GetInt returns 0 for a missing key, so with no saved value the object never moves.
		if (PlayerPrefs.GetInt("health_Index") > 0)
        {
            mov = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (mov)
        {
		   transform_towards_target();
        }
	}
    private void transform_towards_target()
    {
		
							// MoveTowards stops exactly on the target and never overshoots it.
							this.transform.position = Vector3.MoveTowards (this.transform.position, target.position, 5 * Time.deltaTime);
           
    }
	
}
