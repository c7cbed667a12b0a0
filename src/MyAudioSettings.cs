/*
 * The player's two sound switches, read by PlaySound and the menu: 1 means on, 0 off, and both
 * start on. Each toggle flips its switch, saves it to PlayerPrefs under the key PlaySound loads
 * it from ("SFX" for effects, "BackgroundSound" for music) and returns the new value.
 */
using UnityEngine;

public static class MyAudioSettings {

	public static int background = 1;
	public static int soundEffects = 1;

	public static int ToggleSaveSoundEffectsSettings () {
		soundEffects = soundEffects == 1 ? 0 : 1;
		PlayerPrefs.SetInt ("SFX", soundEffects);
		return soundEffects;
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		background = background == 1 ? 0 : 1;
		PlayerPrefs.SetInt ("BackgroundSound", background);
		return background;
	}
}
