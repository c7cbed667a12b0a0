/*
 * Plays short sound effects by clip name (for example "positive" or "negative") on seSource. The
 * clips are set in the scene; PlaySound.PlayEffect plays them, so nothing sounds while effects
 * are off. A name with no clip plays nothing.
 */
using UnityEngine;

public class SoundManager : SingletonMonoBehaviour<SoundManager> {

	public AudioSource seSource;
	public AudioClip[] seClips;

	public void PlaySE (string name) {
		for (int i = 0; i < seClips.Length; i++) {
			if (seClips [i] != null && seClips [i].name == name) {
				PlaySound.PlayEffect (seSource, seClips [i]);
				return;
			}
		}
	}
}
