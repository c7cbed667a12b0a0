/*
 * Shows the progress of a background scene load on the Slider attached to the same GameObject,
 * then removes itself. Start begins the load at once, or after delay_time seconds when
 * splash_scene is set. DontDestroyOnLoad keeps the bar alive across the scene change until the
 * load finishes. At that point the coroutine, or Update as a backup, destroys it. The scene index
 * is read from sliderMgr.levelIndex.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour
{
	private Slider loadingSlider;
	private AsyncOperation loading;
	public bool splash_scene;
	/// <summary>
	/// Seconds to wait before loading starts; used only when splash_scene is true.
	/// </summary>
	public int delay_time = 7;

	//Code for loading new level in background
	void Start()
	{
		loadingSlider = gameObject.GetComponent<Slider>(); //Get the Slider component attached to the gameObject(this)
		DontDestroyOnLoad(gameObject); //Preserve this Loading screen through scene changes
		if (!splash_scene) {
			StartCoroutine ("LoadNextLevel");

			// When continuing a level into the Menu scene, the Game_Manager flag is cleared at 0.9
			// seconds, just before show_int runs at 1 second.
			if (Game_Manager.isLevel_Continue && Application.loadedLevelName =="Menu") {
				Invoke ("show_int", 1f);
				Invoke ("set_false", 0.9f);
			}
		}
		else
			Invoke ("loading_delay", delay_time);

	}

	void set_false(){
		Game_Manager.isLevel_Continue = false;
	}

	void Update()
	{
		// Register Loadnext level done and destroy this GameObject
		if (loading != null && loading.isDone) {
			Time.timeScale = 1f;
			DestroyImmediate (gameObject);
		}
	}

	void show_int(){
		if (PlayerPrefs.GetString ("AdStatus") == "true") {
			
		}
	}

	void loading_delay()
	{
		StartCoroutine("LoadNextLevel");
	}

	IEnumerator LoadNextLevel()
	{
		loading = Application.LoadLevelAsync(sliderMgr.levelIndex); // you could pass in the scene name here.
		while (!loading.isDone)
		{
			// The slider receives Unity's load progress, a value between 0 and 1.
			loadingSlider.value = loading.progress;
			yield return new WaitForSeconds(.01f);
		}
	
		// Resets timeScale to 1 so the new scene runs unpaused even if the previous scene had
		// stopped time.
		Time.timeScale = 1f;
		DestroyImmediate (gameObject);
	}
}
