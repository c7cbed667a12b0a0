/*
 * Plays the game's music, engine and flight loops, and one-shot cues, gated by the static flags in
 * MyAudioSettings, where a value of 1 means on. Awake publishes the component through the static
 * instance and loads the music flag from PlayerPrefs. Start waits 0.1 seconds, then the three
 * check methods start or pause the looping source arrays to match the flags, and the listener
 * volume is set to full. Each cue method plays its clip once at the main camera's position. It
 * does nothing if effects are off or if the clip or camera is unassigned. UpdateValuesFromPrefs
 * only reloads the flags, so applying them to the loops takes a separate call to the check
 * methods.
 */
using UnityEngine;
using System.Timers;
public class PlaySound : MonoBehaviour {
	/// <summary>
	/// Three groups of looping sources: music (awake), engine (Plane) and flight (Fly). Each group
	/// is started or paused as a whole by its own check method.
	/// </summary>
	public AudioSource[] awakeAudioSources, PlaneAudioSources, FlyAudioSources;
	/// <summary>
	/// Position at which every cue clip is played; while it is unassigned, every cue method stays
	/// silent.
	/// </summary>
	public Transform main_camera;
	public AudioClip buttonClickSound,typing_Sound, explosionSound, splashSound, collectSound,star_Sound;
	public AudioClip landing_in, landing_out;
	public AudioClip LandedSuccessfully, mission_complete, mission_failed;
	public AudioClip follow_route_line,out_of_route;
	public AudioClip pass_through_squares, slow_speed_down, increase_speed;
	public AudioClip Welldone, brake, lovely_seaside;
	public AudioClip dont_worry;
	public AudioClip oh_my_gosh;
	public AudioClip the_engine_is_almost_to_blow;

	/// <summary>
	/// Holds the PlaySound whose Awake ran last, so if two exist in a scene the later one wins.
	/// </summary>
	public static PlaySound instance;

	// Use this for initialization
	void Awake () {
		instance = this;
		// Only the music flag is loaded here; the effects flag keeps whatever value
		// MyAudioSettings already holds until UpdateValuesFromPrefs runs.
		if (PlayerPrefs.HasKey ("BackgroundSound")) {
			MyAudioSettings.background = PlayerPrefs.GetInt ("BackgroundSound");
		}
	}
	void Start () {
		// The first sound check is deferred by 0.1 seconds instead of running in Start, so flag
		// values written during the first frames are in place when the loops are switched.
		Invoke ("startDelay", 0.1f);		
	}
	void startDelay(){
		BgMusicCheck ();
		PlaneSoundCheck ();
		flySoundCheck ();
		// Sets global listener volume to full; this scales every source, including any paused
		// above.
		AudioListener.volume = 1;
	}


	//Sound Effect Simple PlayOneShot
	public static void PlayEffect( AudioSource audioSrc, AudioClip clip = null, float volume=1f, bool loop = false) {

		// With effects off nothing plays, even when loop is set. With loop true the source's own
		// clip is started with Play, and clip and volume are ignored. Otherwise a passed clip
		// takes priority over the source's clip, and with neither, nothing plays.
		if (MyAudioSettings.soundEffects == 1) {
			if (loop)
				audioSrc.Play ();
			else if (clip)
				audioSrc.PlayOneShot (clip, volume);
			else if (audioSrc.clip)
				audioSrc.PlayOneShot (audioSrc.clip, volume);
		}
	}
	/// <summary>
	/// Same as PlayEffect, with the same defaults.
	/// </summary>
	public static void PlayOneShot( AudioSource audioSrc, AudioClip clip = null, float volume=1f, bool loop=false) {
		PlayEffect (audioSrc, clip, volume, loop);
	}

	// Sound Effect Play at Given Position
	public void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume=1){
		
		// Unlike the cue methods below, this plays at a position chosen by the caller rather than
		// at the camera.
		if (MyAudioSettings.soundEffects == 1 && clip!=null) {
			AudioSource.PlayClipAtPoint (clip ,position, volume);	
		}	
	}

	public void BgMusicCheck(){
		// Music follows the background flag, not the effects flag.
		if (MyAudioSettings.background == 1) {
			for (int i=0; i<awakeAudioSources.Length; i++) {
				// Unassigned slots are skipped, when starting playback and when pausing.
				if(awakeAudioSources[i]){
					awakeAudioSources [i].Play ();
				}
			}
		} else {
			for (int i=0; i<awakeAudioSources.Length; i++) {
				if(awakeAudioSources[i])
					awakeAudioSources [i].Pause ();			
			}	
		}
	}
	//Plane Sound
	public void PlaneSoundCheck(){
		// Engine loops follow the effects flag, so turning effects off also silences them.
		if (MyAudioSettings.soundEffects == 1) {
			for (int i=0; i<PlaneAudioSources.Length; i++) {
				if(PlaneAudioSources[i]){
					PlaneAudioSources [i].Play ();
				}
			}
		} else {
			for (int i=0; i<PlaneAudioSources.Length; i++) {
				if(PlaneAudioSources[i])
					PlaneAudioSources [i].Pause ();			
			}	
		}

	}
	public void flySoundCheck(){
		// Flight loops are switched by the same effects flag as the engine loops.
		if (MyAudioSettings.soundEffects == 1) {
			for (int i=0; i<FlyAudioSources.Length; i++) {
				if(FlyAudioSources[i]){
					FlyAudioSources [i].Play ();
				}
			}			
		} else {
			for (int i=0; i<FlyAudioSources.Length; i++) {
				if(FlyAudioSources[i])
					FlyAudioSources [i].Pause ();			
			}			
		}
	}

	/// <summary>
	/// Pauses both flight and engine loops regardless of the flags, while music keeps playing.
	/// flySoundCheck and PlaneSoundCheck start them again when effects are on.
	/// </summary>
	public void flySound_Pause(){
		for (int i=0; i<FlyAudioSources.Length; i++) {			
			if(FlyAudioSources[i])
				FlyAudioSources [i].Pause ();
		}
		for (int i=0; i<PlaneAudioSources.Length; i++) {			
			if(PlaneAudioSources[i])
				PlaneAudioSources [i].Pause ();
		}
	}


	/// <summary>
	/// Pauses music regardless of the flag; BgMusicCheck starts it again when the background flag
	/// is 1.
	/// </summary>
	public void PauseBgMusic(){	
		for (int i=0; i<awakeAudioSources.Length; i++) {
			if(awakeAudioSources[i])
				awakeAudioSources [i].Pause ();			
		}			
	}
	/// <summary>
	/// The volume argument is the flag itself, which is always 1 once the guard passes, so the
	/// click plays at full volume. Every cue method below follows this same pattern with its own
	/// clip.
	/// </summary>
	public void PlayButtonSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && buttonClickSound && main_camera)
			AudioSource.PlayClipAtPoint (buttonClickSound, main_camera.position, MyAudioSettings.soundEffects);					
	}

	public void PlayCrashSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && explosionSound && main_camera)
			AudioSource.PlayClipAtPoint (explosionSound, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlaysplashSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && splashSound && main_camera)
			AudioSource.PlayClipAtPoint (splashSound, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayCollectSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && collectSound && main_camera)
			AudioSource.PlayClipAtPoint (collectSound, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayStarSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && star_Sound && main_camera)
			AudioSource.PlayClipAtPoint (star_Sound, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayWelldoneSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && Welldone && main_camera)
			AudioSource.PlayClipAtPoint (Welldone, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayFailedSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && mission_failed && main_camera)
			AudioSource.PlayClipAtPoint (mission_failed, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayCompleteSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && mission_complete && main_camera)
			AudioSource.PlayClipAtPoint (mission_complete, main_camera.position, MyAudioSettings.soundEffects);					

	}

	public void PlayGearInSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && landing_in && main_camera)
			AudioSource.PlayClipAtPoint (landing_in, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayGearOutSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && landing_out && main_camera)
			AudioSource.PlayClipAtPoint (landing_out, main_camera.position, MyAudioSettings.soundEffects);					

	}
	public void PlayFollowRouteSound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && follow_route_line && main_camera)
			AudioSource.PlayClipAtPoint (follow_route_line, main_camera.position, MyAudioSettings.soundEffects);
	}
	public void PlayOutOfRouteSound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && out_of_route && main_camera)
			AudioSource.PlayClipAtPoint (out_of_route, main_camera.position, MyAudioSettings.soundEffects);
	}
	public void PlayPassThroughSound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && pass_through_squares && main_camera)
			AudioSource.PlayClipAtPoint (pass_through_squares, main_camera.position, MyAudioSettings.soundEffects);
	}
	public void PlayIncreaseSpeedSound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && increase_speed && main_camera)
			AudioSource.PlayClipAtPoint (increase_speed, main_camera.position, MyAudioSettings.soundEffects);
	}
	public void PlayLandedSuccessfullySound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && LandedSuccessfully && main_camera)
			AudioSource.PlayClipAtPoint (LandedSuccessfully, main_camera.position, MyAudioSettings.soundEffects);
	}

	public void PlaySlowSpeedSound(){
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && slow_speed_down && main_camera)
			AudioSource.PlayClipAtPoint (slow_speed_down, main_camera.position, MyAudioSettings.soundEffects);
	}
	/// <summary>
	/// Brake is the one cue played at 0.7 volume instead of full.
	/// </summary>
	public void PlayBrakeSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && brake && main_camera)
		{
			if (MyAudioSettings.soundEffects == 1)
				AudioSource.PlayClipAtPoint (brake, main_camera.position, 0.7f);
			else
				AudioSource.PlayClipAtPoint (brake, main_camera.position, MyAudioSettings.soundEffects);
		}

	}

	public void PlayLovely_seaside_Sound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && lovely_seaside && main_camera)
			AudioSource.PlayClipAtPoint (lovely_seaside, main_camera.position, MyAudioSettings.soundEffects);					

	}

	public void PlayDont_WorrySound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && dont_worry && main_camera)
			AudioSource.PlayClipAtPoint (dont_worry, main_camera.position, MyAudioSettings.soundEffects);					

	}

	public void PlayO_myGoshSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && oh_my_gosh && main_camera)
			AudioSource.PlayClipAtPoint (oh_my_gosh, main_camera.position, MyAudioSettings.soundEffects);					

	}

	public void PlayThe_Engine_blownSound() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && the_engine_is_almost_to_blow && main_camera)
			AudioSource.PlayClipAtPoint (the_engine_is_almost_to_blow, main_camera.position, MyAudioSettings.soundEffects);					

	}
	/// <summary>
	/// Each keystroke plays at a random volume between 0.2 and 0.3, so repeated typing sounds vary
	/// slightly.
	/// </summary>
	public void play_Typing_Sound1() {	
		//if sound is on play it , this parameter just to save line
		if (MyAudioSettings.soundEffects == 1 && typing_Sound && main_camera)
			if (MyAudioSettings.soundEffects == 1)
				AudioSource.PlayClipAtPoint (typing_Sound, main_camera.position, Random.Range (0.2f,0.3f));					
			else
				AudioSource.PlayClipAtPoint (typing_Sound, main_camera.position, MyAudioSettings.soundEffects);					
	}


	/*---->Update Game Settings Values from PlayerPrefs<---*/
	public void UpdateValuesFromPrefs(){
		if (PlayerPrefs.HasKey ("BackgroundSound")) {
			MyAudioSettings.background = PlayerPrefs.GetInt ("BackgroundSound");
		}		
		if (PlayerPrefs.HasKey ("SFX")) {
			MyAudioSettings.soundEffects = PlayerPrefs.GetInt ("SFX");
		}	
	}
}
