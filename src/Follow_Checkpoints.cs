/*
 * Holds the level's checkpoints in route order and publishes itself as Chk_instance. When the
 * plane flies through a checkpoint, that checkpoint calls activate_checkpoint with the number of
 * the next one, which is then shown. A number past the end (given by the last checkpoint) shows
 * nothing.
 */
using UnityEngine;

public class Follow_Checkpoints : MonoBehaviour {

	public static Follow_Checkpoints Chk_instance;

	public GameObject[] checkpoints;

	void Awake () {
		Chk_instance = this;
	}

	public void activate_checkpoint (int n) {
		if (n >= 0 && n < checkpoints.Length)
			checkpoints [n].SetActive (true);
	}
}
