/*
 * Runs one level scene of a flight game, from choosing the vehicle to paying for entry, fuel use
 * and the end of the round. Start picks the active vehicle from a stored index, clears the static
 * round flags, and loads saved cash and the entry balance from PlayerPrefs. It then calls
 * show_health, which either charges the entry fee and schedules gameplay or shows the Alert
 * dialogue. Update watches the static isComplete and isFailed flags, which this class only ever
 * clears, and runs the completion or failure sequence once each. Fuel drains on a repeating timer,
 * and rewarded ads and purchases feed back in through public grant methods that reload the scene
 * through a SliderMgr object found by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Game_Manager : MonoBehaviour {

	public Text loading_text;
	public GameObject AnimatedRoundArrow;


	public bool isDemo_level;
	public bool isSegull_level;
	public GameObject segull;
	
	/// <summary>
	/// Static, so it is shared with other scripts and outlives a scene load; Start clears it, and
	/// the fuel timer and Update check it before acting.
	/// </summary>
	public static bool isPause;
	
	/// <summary>
	/// Static flag read by Update; isCompleteOnce below makes the completion block run only on the
	/// first frame this is seen true.
	/// </summary>
	public static bool isComplete; 
	private bool isCompleteOnce;

	public static bool isLevelShow;
	/// <summary>
	/// Starts true and is cleared on the first failure frame, so the failure block in Update runs
	/// once per scene.
	/// </summary>
	private bool isFailedOnce=true;
	
	public static bool isFailed;

	public Text current_level_text;
	public int menuLevelNumber=1;
	public int current_Level=1;
	/// <summary>
	/// Reset to 1 in Start and raised to current_Level when the level is completed.
	/// </summary>
	public static int current_Level_unlocked=1;

	private int currentLevelNumber;

	public GameObject[] Player_Collection;
	public GameObject player;
	public GameObject gamePlay;
	private Animation play_anim;
	
	public GameObject pauseDialogue;
	public GameObject completeDialogue;
	public GameObject failedDialogue;
	
	
	public GameObject scoreObj;
	public GameObject joyStick;
	public GameObject Camera_Start_anim;
	public Camera main_Camera;
	
	private Text scoreText;
	public static int score;
	private int current_score;
	
	public GameObject loading;
	public Text life_Health;
	
	public GameObject Alert;
	/// <summary>
	/// Entry balance shown as "CASH"; 100000 is only the default written to "health_Index" on first
	/// run, and Start replaces it with the saved value each time.
	/// </summary>
	public static int index = 100000;
	/// <summary>
	/// Set true by Bonus_health and false by Bonus_fuel just before a rewarded ad is requested.
	/// </summary>
	public static bool ad_bonus_health=true;
	
	/// <summary>
	/// Reset to 0 in Start and used as the key of the reward table in Update; values above 21 match
	/// no case, so no stars or cash are added.
	/// </summary>
	public static int sprite_obj_count;
	
	public GameObject[] stars_on_Complete;
	
	private bool isSquare_Sound=true;
	public static bool isLevel_Continue;
	
	public Text cashEarned;
	public Text lifeCash;
	
	public GameObject throtle_Slider;
	private UnityEngine.UI.Slider th_Slider; 
	
	public GameObject handle_anim;
	public GameObject hand;

	private bool isCamera;
	public GameObject squareCheckPoint;
	private int player_number;

	public HeliController hel;
	/// <summary>
	/// Assigned in Awake, so it is available to other scripts by the time any Start runs; if two
	/// managers exist, the one that wakes last wins.
	/// </summary>
	public static Game_Manager instance;
	public GameObject[] fuel;
	public GameObject alert_fuel;
	public GameObject fuel_Counter_bg;
	public GameObject fuel_end_text;
	
	private bool alert_fuel_once=true;
	/// <summary>
	/// Taken from Store_Manager.fuel_amount when the object is built. It is used as an index into
	/// fuel, so the starting value minus one must lie inside that array.
	/// </summary>
	private int fuel_index=Store_Manager.fuel_amount;
	private bool isConsumeFuel;
	public static bool end_fuel_once;
	/// <summary>
	/// Read only once, in Start, as the repeat interval of changeFuelImage; changing it later does
	/// not change the drain speed.
	/// </summary>
	public float fuel_decrease_rate=5f;
	
	public bool isPlaying;
	
	private int add_health_val;
	
	public AudioSource fuel_audio;
	public GameObject Wrong_Landing;
	private bool onFailedCallOnce=true;
	
	/// <summary>
	/// Count of levels whose entry fee has been paid, saved under "level_played"; show_health
	/// compares it with the current level.
	/// </summary>
	private int level_played;
	
	private void Awake()
	{
		instance = this;
		player_number = Store_Manager.plane_number;
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
        // Writes the default only when the key is missing, so the read below always returns a
        // stored value, 0 on first run.
        if (!PlayerPrefs.HasKey("level_played"))
        {
            PlayerPrefs.SetInt("level_played", level_played);
        }
        level_played = PlayerPrefs.GetInt("level_played");
	}
	
	// Use this for initialization
	void Start () 
	{
		// Tutorial counter: ShowToturialHand adds one each time, so the hand hint appears on the
		// first three level starts only.
		if (!PlayerPrefs.HasKey("TOTURIAL"))
		{
			PlayerPrefs.SetInt("TOTURIAL", 0);
		}
		
		if(PlayerPrefs.GetInt("TOTURIAL") < 3)
		{
			
			Invoke("ShowToturialHand", 2f);
		}


		// Vehicles 0 to 4 also enable their HeliController and keep it in hel. For 5 and 6, hel
		// keeps its inspector value, and any other number leaves player as set in the inspector.
		switch (player_number)
		{
		case 0:
			player = Player_Collection[0];
			hel = player.GetComponent<HeliController>();
			hel.enabled= true;
			break;
		case 1:
			player = Player_Collection[1];
			hel = player.GetComponent<HeliController>();
			hel.enabled= true;
			break;
		case 2:
			player = Player_Collection[2];
			hel = player.GetComponent<HeliController>();
			hel.enabled= true;
			break;
		case 3:
			player = Player_Collection[3];
			hel = player.GetComponent<HeliController>();
			hel.enabled= true;
			break;
		case 4:
			player = Player_Collection[4];
			hel = player.GetComponent<HeliController>();
			hel.enabled= true;
			break;
		case 5:
			player = Player_Collection[5];
				break;
			
		case 6:
			player = Player_Collection[6];
			break;
		}

	

		
		// timeScale is global and survives scene loads, so a pause or the seagull slowdown in an
		// earlier scene would otherwise carry over.
		Time.timeScale = 1;
		
		// These statics keep their values across a scene reload, so each one is reset here before
		// the round starts.
		isPause=false;
		isLevelShow=false;
		isFailed = false;
		isFailedOnce = true;
		isComplete = false;
		isCompleteOnce = true;
		onFailedCallOnce=true;
		isLevel_Continue = false;
		
		isConsumeFuel = false;
		end_fuel_once = false;
		alert_fuel_once = true;
		ad_bonus_health = true;
		
		fuel_audio.mute = true;
		
		pauseDialogue.SetActive(false);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		
		scoreText = scoreObj.GetComponent<Text>();
		loading.SetActive(false);
		
		sprite_obj_count=0;
		current_Level_unlocked=1;
		
		// When no cash is saved, score keeps whatever static value it already had.
		if (PlayerPrefs.HasKey("p_Cash")) 
			{
			score = PlayerPrefs.GetInt("p_Cash");
			}
		
		if (!PlayerPrefs.HasKey("health_Index"))
			{
			PlayerPrefs.SetInt("health_Index", index);
			}
		
		if (PlayerPrefs.HasKey("health_Index")) 
			{
			index = PlayerPrefs.GetInt("health_Index");
			}
		
		// Must run after index is loaded above, since it charges the fee from that balance.
		show_health();
	
		Invoke("disable_start_camera",3);
		
		th_Slider = throtle_Slider.GetComponent<UnityEngine.UI.Slider>();
		// Despite the name, this repeating call only plays the checkpoint sound, checking every
		// 0.2 s.
		InvokeRepeating("countScore",0.2f,0.2f);
		InvokeRepeating("changeFuelImage",fuel_decrease_rate,fuel_decrease_rate);
		current_level_text.text = current_Level+"";
		play_anim = gamePlay.GetComponent<Animation>();
		
		
		if(isDemo_level)
		{
			// Repeats every 0.2 s for the whole scene; after the hint is finished, each call only
			// rereads "Demo".
			InvokeRepeating("play_throtle_animation",1.5f,0.2f);
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		AdsManager.Instance.hideBanner();
		
	}
	
	void ShowToturialHand()
	{
		hand.SetActive(true);
		// Incremented when the hand is shown, not when the tutorial is finished.
		PlayerPrefs.SetInt("TOTURIAL", PlayerPrefs.GetInt("TOTURIAL") + 1);
	}
	
	/// <summary>
	/// Switches the view to the seagull object and halves game speed 2.5 s later. Invoke counts
	/// scaled time, so it fires after the slowdown of any earlier step.
	/// </summary>
	void segull_camera()
	{
		main_Camera.enabled=false;
		main_Camera.GetComponent<SmoothFollowCSharp>().enabled=false;
		segull.SetActive(true);
		
		Invoke("time_scale_down",2.5f);
		
	}
	void time_scale_down(){
		Time.timeScale=0.5f;
	}
	
	
	
	void play_throtle_animation()
	{
		// The hint animation restarts whenever game_play is not playing, until "Demo" is set to 1.
		if(PlayerPrefs.GetInt("Demo")==0)
		{
			if(!play_anim.IsPlaying("game_play"))
			{
				
				play_anim ["throttle_slide"].speed =1;
				play_anim.Play("throttle_slide");
				
			}	
		}
		
		// Pushing the throttle past half ends the demo for good, because "Demo" is saved as 1 and
		// every later check fails.
		if(th_Slider.value>0.5f&&PlayerPrefs.GetInt("Demo")==0)
		{
				PlayerPrefs.SetInt("Demo",1);
				handle_anim.GetComponent<UnityEngine.UI.Image>().enabled=false;
				handle_anim.SetActive(false);
				
				hand.SetActive(false);
		}
	}
	
	
	void game_Play_Sound()
	{
		PlaySound.instance.PlayFollowRouteSound();
	}
	
	void game_Play_active()
	{
		gamePlay.SetActive(true);
		play_anim.Play("game_play",PlayMode.StopAll);
		PlaySound.instance.PlayIncreaseSpeedSound();
		joyStick.SetActive(true);
		
	}
	 public void fuction1 ()
	 {
	 	// Refills to the full store amount through the static instance rather than this object.
	 	instance.bonus_fuel_granted(Store_Manager.fuel_amount);
	 }
	 
	
	/// <summary>
	/// Charges the entry fee for levels 2 to 7 (10000, 10000, 20000, 30000, 40000, 50000) only when
	/// level_played equals the level minus 2, that is, the first time each level is reached in
	/// order; otherwise entry is free. Example: level 4, level_played 2, index 25000 gives index
	/// 5000, level_played 3, and gameplay starts. With index 15000, alert_dialogue runs and nothing
	/// is charged. For any other level no case matches, so neither the cash text nor level_type
	/// runs.
	/// </summary>
	private void show_health()
	{
		switch (current_Level) 
		{
			
			case 2:
				
			    if (level_played == 0) {
			        if (index >= 10000) {
			            index -= 10000;
			            level_played++;
			            PlayerPrefs.SetInt("level_played", level_played);
			            life_Health.text = "CASH: " + index;
			            level_type();
			            isPlaying = true;
			        }
			        else
			        {
			            alert_dialogue();
			        }
			    }
			    else
			    {
			        life_Health.text = "CASH: " + index;
			        level_type();
			        isPlaying = true;
			    }
				break;
				
			case 3:
				
			    if (level_played == 1) {
			        if (index >= 10000) {
			            index -= 10000;
			            level_played++;
			            PlayerPrefs.SetInt("level_played", level_played);
			            life_Health.text = "CASH: " + index;
			            level_type();
			            isPlaying = true;
			        }
			        else
			        {
			            alert_dialogue();
			        }
			    }
			    else
			    {
			        life_Health.text = "CASH: " + index;
			        level_type();
			        isPlaying = true;
			    }
			break;
				
			case 4:
				if (level_played == 2) {
				    if (index >= 20000) {
				        index -= 20000;
				        level_played++;
				        PlayerPrefs.SetInt("level_played", level_played);
				        life_Health.text = "CASH: " + index;
				        level_type();
				        isPlaying = true;
				    }
				    else
				    {
				        alert_dialogue();
				    }
				}
				else
				{
				    life_Health.text = "CASH: " + index;
				    level_type();
				    isPlaying = true;
				}
				break;
				
			case 5:
				if (level_played == 3) {
				    if (index >= 30000) {
				        index -= 30000;
				        level_played++;
				        PlayerPrefs.SetInt("level_played", level_played);
				        life_Health.text = "CASH: " + index;
				        level_type();
				        isPlaying = true;
				    }
				    else
				    {
				        alert_dialogue();
				    }
				}
				else
				{
				    life_Health.text = "CASH: " + index;
				    level_type();
				    isPlaying = true;
				}
				break;
				
			case 6:
				if (level_played == 4) {
				    if (index >= 40000) {
				        index -= 40000;
				        level_played++;
				        PlayerPrefs.SetInt("level_played", level_played);
				        life_Health.text = "CASH: " + index;
				        level_type();
				        isPlaying = true;
				    }
				    else
				    {
				        alert_dialogue();
				    }
				}
				else
				{
				    life_Health.text = "CASH: " + index;
				    level_type();
				    isPlaying = true;
				}
				break;
				
			case 7:
				if (level_played == 5) {
				    if (index >= 50000) {
				        index -= 50000;
				        level_played++;
				        PlayerPrefs.SetInt("level_played", level_played);
				        life_Health.text = "CASH: " + index;
				        level_type();
				        isPlaying = true;
				    }
				    else
				    {
				        alert_dialogue();
				    }
				}
				else
				{
				    life_Health.text = "CASH: " + index;
				    level_type();
				    isPlaying = true;
				}
				break;
				
		}
        // Saves the balance in every case, even when nothing was charged.
        PlayerPrefs.SetInt("health_Index", index);
	}
	
	/// <summary>
	/// Freezes the start of the round, with no gameplay UI or joystick, while the Alert offers more
	/// cash.
	/// </summary>
	void alert_dialogue()
	{
		
		PlaySound.instance.flySound_Pause();
		isPlaying=false;
        gamePlay.SetActive(false);
        Alert.SetActive(true);
		joyStick.SetActive(false); 
		showAdmob_Banner();
		
	}
	
	 void level_type()
	{
		// Seagull levels begin with the camera sequence, and gameplay UI is not shown by this
		// path; other levels show the UI after 0.5 s and play the route sound at 1 s.
		if(isSegull_level)
		{
			Invoke("segull_camera",2f);
		}
		else
		{
			Invoke("game_Play_active",0.5f);
			Invoke("game_Play_Sound",1f);
		}
	}
	
	
	/// <summary>
	/// The loading text runs while the rewarded ad is requested; bonus_health_granted is the
	/// matching grant method.
	/// </summary>
	public void Bonus_health()
	{	
		ad_bonus_health=true;
		button_click_sound();
		StartCoroutine("loadingVideo_text");
		AdsManager.Instance.showRewardedUnity();
	}
	
	
	 /// <summary>
	 /// Adds back exactly the current level's fee, saves it and reloads the same scene.
	 /// level_played is unchanged, so show_health charges again on reload. Example: level 4 with
	 /// index 5000 becomes 25000, then 5000 after the reload charges 20000.
	 /// </summary>
	 public void bonus_health_granted()
	{
		switch (current_Level) 
		{
		
    		case 2:
    		index+=10000;
    			break;
    			
			case 3:
			index+=10000;
			break;

			case 4:
			index+=20000;
			break;

			case 5:
			index+=30000;
			break;

			case 6:

			index+=40000;
			break;

			case 7:

			index+=50000;
			break;

		}
		
		
		PlayerPrefs.SetInt("health_Index",index);
		// Build index of the scene now loaded, so the reload restarts this same level.
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);		
		loading.SetActive(true);		
		PlaySound.instance.PlaneSoundCheck();		
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);	
		
		HideAdmobBanner();
		
	}
	
	void disable_start_camera()
	{
		isCamera=true;
	}
	
	/// <summary>
	/// Hands the start camera from look-at mode to follow mode.
	/// </summary>
	void came_on()
	{
		
		Camera_Start_anim.GetComponent<Smooth_Look_At>().enabled=false;
		Camera_Start_anim.GetComponent<SmoothFollowCSharp>().enabled=true;
		isCamera=false;
		
	}
	
	void popUpAd()
	{
		// All ad helpers act only when the stored "AdStatus" string equals "true".
		if(PlayerPrefs.GetString("AdStatus") == "true")
		{
			callUnityad.instance.callMediation(1);
		}
	}
	void popUpAd_Hide()
	{
		
	}
	void unity_ad()
	{
		if(PlayerPrefs.GetString("AdStatus") == "true")
		{
			callUnityad.instance.callUnity(1);
		}
	}
	void showAdmob_Banner()
	{
		if(PlayerPrefs.GetString("AdStatus") == "true")
		{
			AdsManager.Instance.showBanner();
		}
	}
	void HideAdmobBanner()
	{
		if(PlayerPrefs.GetString("AdStatus") == "true")
		{
			AdsManager.Instance.hideBanner();
		}
	}
	
	
	//VIDEO ADS
	
	IEnumerator showAdmob_int()
	{
		int i=0;
		
		while(i < 20)
		{
			
			yield return new WaitForSeconds(0f);
			i++;

		}
		if(PlayerPrefs.GetString("AdStatus")=="true")
		{
		}
	}
	
	void hide_admob_int()
	{
	}
	
	
	
	private void Update()
	{
		
		// Escape is ignored once the round has ended or while the Alert or the fuel counter is
		// shown.
		if(Input.GetKeyDown(KeyCode.Escape) && !isComplete && !isFailed && !Alert.activeInHierarchy && !fuel_Counter_bg.activeInHierarchy)
		{
			isPause=!isPause;
			
			if(isPause)
			{
				
				// With the fuel warning up, Escape declines it instead of pausing: isPause is
				// flipped back and the steps of close_fuel_bonus follow.
				if(alert_fuel.activeInHierarchy)
				{
					
					isPause=!isPause;
					fuel_audio.mute = false;
					Invoke("active_gameplay" , 2);
					alert_fuel.SetActive(false);
					fuel_Counter_bg.SetActive(true);
					HideAdmobBanner();
					
					return;
					
				}
				
				PlaySound.instance.flySound_Pause();
				button_click_sound();
				// timeScale 0 stops physics and Invoke timers until resume sets it back to 1.
				Time.timeScale=0;
				pauseDialogue.SetActive(true);	
				gamePlay.SetActive(false);
				completeDialogue.SetActive(false);
				failedDialogue.SetActive(false);
				joyStick.SetActive(false);  
				unity_ad();
			}
			else
			{
				Time.timeScale=1;
				
				PlaySound.instance.PlaneSoundCheck();
				PlaySound.instance.flySoundCheck();
				
				pauseDialogue.SetActive(false);
				joyStick.SetActive(true);
				play_anim.Play("game_play",PlayMode.StopAll);
				gamePlay.SetActive(true);
				completeDialogue.SetActive(false);
				failedDialogue.SetActive(false);
				popUpAd_Hide();
				HideAdmobBanner();
				
			}
	}
		
		
// Reward table keyed by sprite_obj_count; it sets stars, star sounds, score and entry cash.
// Example: count 2 adds 3000 score, shows stars 0 and 1, plays two star sounds at 0.1 s and 0.4 s
// and adds 12000 cash.
if (isComplete && !isFailed && !isPause && isCompleteOnce){
			
			isCompleteOnce=false;
			
			
			PlaySound.instance.flySound_Pause();
			PlaySound.instance.PlayCompleteSound();
			
			// Starts from the saved balance, not from index, and writes the sum back below.
			add_health_val = PlayerPrefs.GetInt("health_Index");
		
			switch (sprite_obj_count)
			{
				case 0:
				current_score +=1000;
				stars_on_Complete[0].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				lifeCash.text = "6000";
				add_health_val += 6000;
				break;
			
				case 1:
				current_score +=2000;
				stars_on_Complete[0].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				add_health_val += 12000;
				lifeCash.text = "12000";
				break;
				
				case 2:
				current_score +=3000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.4f);
				add_health_val += 12000;
				lifeCash.text = "12000";
				break;
				
				case 3:
				current_score +=4000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.4f);
				add_health_val += 12000;
				lifeCash.text = "12000";
				break;
				
				
				case 4:
				case 5:
				current_score +=5000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				lifeCash.text = "10000";
				add_health_val += 10000;
				break;

				case 6:
				current_score +=5000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				lifeCash.text = "9000";
				add_health_val += 9000;
				break;

				case 7:
				current_score +=5000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				lifeCash.text = "10000";
				add_health_val += 10000;
				break;
			
				case 8:
				current_score +=5000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				lifeCash.text = "11000";
				add_health_val += 11000;
				break;

				case 9:
				current_score +=7000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				lifeCash.text = "13000";
				add_health_val += 13000;
				break;

				case 10:
				current_score +=8000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "14000";
				add_health_val += 14000;
				break;

				case 11:
				current_score +=9000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "15000";
				add_health_val += 15000;
				break;

				case 12:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "16000";
				add_health_val += 16000;
				break;

				case 13:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "17000";
				add_health_val += 17000;
				break;

				case 14:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "18000";
				add_health_val += 18000;
				break;

				case 15:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "20000";
				add_health_val += 20000;
				break;

				case 16:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "22000";
				add_health_val += 22000;
				break;

				case 17:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "23000";
				add_health_val += 23000;
				break;

				case 18:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "24000";
				add_health_val += 24000;
				break;
				case 19:
				current_score +=10000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "25000";
				add_health_val += 25000;
				break;

				case 20:
				current_score +=11000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "26000";
				add_health_val += 26000;
				break;

				case 21:
				current_score +=11000;
				stars_on_Complete[0].SetActive(true);
				stars_on_Complete[1].SetActive(true);
				stars_on_Complete[2].SetActive(true);
				Invoke("mission_complete_Reward",0.1f);
				Invoke("mission_complete_Reward",0.5f);
				Invoke("mission_complete_Reward",0.7f);
				lifeCash.text = "27000";
				add_health_val += 27000;
				break;

			}
			
			
			// The saved unlock level only ever rises; replaying a lower level leaves it unchanged.
			if (PlayerPrefs.GetInt("level_Unlocked") < current_Level)
				{
					PlayerPrefs.SetInt("level_Unlocked", current_Level);
				}
			
			current_Level_unlocked = current_Level;
			
			// current_score starts at 0 in each scene, so this adds only this round's reward to
			// the saved total.
			score += current_score;
			
			
			PlayerPrefs.SetInt("health_Index", add_health_val);
			PlayerPrefs.SetInt("p_Cash", score);
			
			gamePlay.SetActive(false);
			print("Completed");
			Invoke("completedelay",2f);
			joyStick.SetActive(false);
			
			Invoke("mission_complete_Welldone",0.96f);
		
			cashEarned.text = current_score+"";
			
			// Undoes any seagull slowdown so the delayed dialogue and sounds run at normal speed.
			Time.timeScale=1;
			
			unity_ad();
			
			
			showAdmob_Banner();
			
			AdsManager.Instance.showBanner();
			AdsManager.Instance.ShowInterstitail();
			
		}//complete
		
		
		if (isFailed&& !isPause && !isComplete && isFailedOnce)
		{
			isFailedOnce=false;
			
			// Picks the failure message: a water or environment hit with fuel left shows
			// Wrong_Landing, and fuel below 0 before mission time runs out shows the fuel-end
			// text.
			if ((collisionDetect.isWaterDetected && fuel_index>=0)||(collisionDetect.environment_collision && fuel_index>=0))
				{
				
					if(Wrong_Landing)
					{
					
					Wrong_Landing.SetActive(true);
					}
				
				
			}
			else if(fuel_index<0 && !plane_activator.is_missionTimeOver)
				{
				
					fuel_end_text.SetActive(true);
					
				}
			
			PlaySound.instance.flySound_Pause();
			PlaySound.instance.PlayFailedSound();
			gamePlay.SetActive(false);
			joyStick.SetActive(false);
			Invoke("faileddelay",2f);
			
			if(onFailedCallOnce)
			{
				onFailedCallOnce=false;
			
			popUpAd();
			showAdmob_Banner();

		 	AdsManager.Instance.showBanner();
		 	AdsManager.Instance.showUnityHeyzap();
			}
			
		}//failed
	}//Update
	
	void completedelay()
	{
		completeDialogue.SetActive(true);
	}
	
	void faileddelay()
	{
		failedDialogue.SetActive(true);
	}
	
	void mission_complete_Welldone()
	{
		PlaySound.instance.PlayWelldoneSound();
	}
	
	void mission_complete_Reward()
	{
		PlaySound.instance.PlayStarSound();
	}

	
	/// <summary>
	/// Plays the pass-through sound once, the first time the player comes within 70 units of the
	/// checkpoint; scenes without a checkpoint skip this.
	/// </summary>
	private void countScore()
	{
		if(squareCheckPoint)
		{
			float distance = Vector3.Distance(player.transform.position,squareCheckPoint.transform.position);
		
			if(distance < 70 && isSquare_Sound)
		    {
		      isSquare_Sound = false;
				PlaySound.instance.PlayPassThroughSound();
		    }
		}
	}
	
	/// <summary>
	/// Has only the pausing branch, so a second click just sets isPause back to false;
	/// onResumeClick sets it false outright and restores the UI.
	/// </summary>
	public void onPauseClick()
	{
		isPause=!isPause;
			
			if(isPause)
			{
				button_click_sound();
				PlaySound.instance.flySound_Pause();
				Time.timeScale=0;
				pauseDialogue.SetActive(true);	
				gamePlay.SetActive(false);
				completeDialogue.SetActive(false);
				failedDialogue.SetActive(false);
				joyStick.SetActive(false);  
				
				AdsManager.Instance.showBanner();
				AdsManager.Instance.showHeyzapUnity();
			}
	}
	
	public void onResumeClick()
	{
		Time.timeScale=1;
		PlaySound.instance.PlaneSoundCheck();
		PlaySound.instance.flySoundCheck();
		isPause=false;
		button_click_sound();
		pauseDialogue.SetActive(false);
		play_anim.Play("game_play",PlayMode.StopAll);
		gamePlay.SetActive(true);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		joyStick.SetActive(true); 
		popUpAd_Hide();
		HideAdmobBanner();
	}

	/// <summary>
	/// Marks the level as continued and loads the scene at menuLevelNumber.
	/// </summary>
	public void Continue()
	{
		Time.timeScale=1;
		isPause=false;
		button_click_sound();
		isLevel_Continue=true;
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner();
		hide_admob_int();
	}
	
	public void onMenuClick()
	{
		Time.timeScale=1;
		button_click_sound();
		Alert.SetActive(false);
		// Static flag set before the scene change, so it is still set after the menu scene loads.
		isLevelShow=true;
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner();
		hide_admob_int();
		popUpAd_Hide();
	}
	
	
	public void onNextClick()
	{
		Time.timeScale=1;
		button_click_sound();
		isLevelShow=true;
		Alert.SetActive(false);
		loading.SetActive(true);
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(menuLevelNumber);
		HideAdmobBanner();
		hide_admob_int();
	}
	
	public void onRestartClick()
	{
		Time.timeScale=1;
		// Reloads this level; show_health runs again there with the same rules for charging.
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);
		
		loading.SetActive(true);
		
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);
		
		button_click_sound();
		popUpAd_Hide();
		HideAdmobBanner();
		hide_admob_int();
	}
	
	public void fbShare()
	{
	}
	
	
	void button_click_sound()
	{
		PlaySound.instance.PlayButtonSound();
	}
	
	//+++++++++++++FUEL CODE+++++++++++
	
	void changeFuelImage()
	{
		
		// Fuel starts draining only after the throttle has first been moved above 0, and stays on
		// from then.
		if(th_Slider.value>0f && !isConsumeFuel)
		{
			isConsumeFuel = true;
		}
		
		// Draining pauses while the game is paused, failed or complete, while landed flag is
		// false, or while either fuel dialogue is visible.
		if(isConsumeFuel && !isPause && !isFailed && !isComplete && HeliController.islanded_Success && !alert_fuel.activeInHierarchy  && !fuel_Counter_bg.activeInHierarchy)
		{
			
			fuel_index--;
			
			foreach(GameObject show_img in fuel)
			{
				
				if(fuel_index>=0)
				{
					
					// At one unit left, the warning shows once per scene: the unit is given back,
					// the warning audio plays and the images are left as they are. alert_fuel_once
					// stays false after that, so later ticks drain on.
					if(fuel_index==1 && alert_fuel_once && !end_fuel_once)
					{
						
						fuel_audio.mute = false;
						fuel_index++;
						end_fuel_once = true;
						alert_fuel_once = false;
						alert_fuel.SetActive(true);
						showAdmob_Banner();
						
						
					}
					
					if(!alert_fuel.activeInHierarchy)
					{
						// Shows only the image at fuel_index and hides the rest. Example:
						// fuel_index 2 leaves fuel[2] visible.
						if(show_img==fuel[fuel_index])
						{
							show_img.SetActive(true);
						}
						else
						{
							
						show_img.SetActive(false);
						
						}
					}
					
					
				}
				else
				{
					
					fuel_audio.mute = true;

					// Sent once for each element of fuel on every tick while fuel_index is below
					// 0.
					player.transform.BroadcastMessage ("fuel_end_force", SendMessageOptions.DontRequireReceiver);
				}
				
			}
			
			
		}
		
	}


	public void Buy_player_Health()
	{
		// Saves the value 2 under the key that inapp_fuel sets to 1, so the value tells the
		// purchases apart; inap_player_Health_granted is the matching grant method.
		PlayerPrefs.SetInt("ZeroPointNine" , 2);
	}
	public void Buy_player_Health2()
	{
		PlayerPrefs.SetInt("OnePointNine" , 3);
	}

	
	public void inap_player_Health_granted()
	{
		// Replaces the balance with the bundle amount instead of adding to it, then reloads the
		// level.
		PlayerPrefs.SetInt("health_Index",Store_Manager.healthBundle1_amount);
		index = PlayerPrefs.GetInt("health_Index");
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);		
		loading.SetActive(true);		
		PlaySound.instance.PlaneSoundCheck();		
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);	
		HideAdmobBanner();
	}
	
	
	public void inap_player_Health_granted2()
	{
		PlayerPrefs.SetInt("health_Index",Store_Manager.healthBundle2_amount);
		index = PlayerPrefs.GetInt("health_Index");
		currentLevelNumber = Application.loadedLevel;
		Alert.SetActive(false);		
		loading.SetActive(true);		
		PlaySound.instance.PlaneSoundCheck();		
		PlaySound.instance.flySoundCheck();
		GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(currentLevelNumber);	
		HideAdmobBanner();
	}
	
	
	
	
	
	
	/// <summary>
	///  ////// buy fuel
	/// </summary>
	
	
	public void inapp_fuel()
	{	
	   button_click_sound();
       PlayerPrefs.SetInt("ZeroPointNine" , 1);
	}
	public void Bonus_fuel()
	{	
		button_click_sound();
		// Marks the coming rewarded ad as a fuel reward and silences the warning while the ad
		// loads.
		ad_bonus_health=false;
		fuel_audio.mute = true;
		StartCoroutine("loadingVideo_text");
		AdsManager.Instance.showRewardedUnity();
	}
	
	/// <summary>
	/// Advances one step per frame, since WaitForSeconds(0) waits about one frame. It cycles the
	/// dots every 3 steps, shows the not-found text at step 37 and clears it at 50.
	/// StopAllCoroutines at the end also stops any other coroutine running on this component.
	/// </summary>
	IEnumerator loadingVideo_text()
	{
		
		float j = 0;
		
		while(j <= 50)
		{
			
			j++;
			if(j == 1)
			{
				set_loading_text(loading_text,"Loading");
			}
			else if(j == 4)
			{
				set_loading_text(loading_text,"Loading.");
			}
			else if(j == 7)
			{
				set_loading_text(loading_text,"Loading..");
			}
			else if(j == 10)
			{
				set_loading_text(loading_text,"Loading...");
			}
			else if(j == 13)
			{
				set_loading_text(loading_text,"Loading");
			}
			else if(j == 16)
			{
				set_loading_text(loading_text,"Loading.");
			}
			else if(j == 19)
			{
				set_loading_text(loading_text,"Loading..");
			}
			else if(j == 22)
			{
				set_loading_text(loading_text,"Loading...");
			}
			else if(j == 25)
			{
				set_loading_text(loading_text,"Loading");
			}
			else if(j == 28)
			{
				set_loading_text(loading_text,"Loading.");
			}
			else if(j == 31)
			{
				set_loading_text(loading_text,"Loading..");
			}
			else if(j == 34)
			{
				set_loading_text(loading_text,"Loading...");
			}
			else if(j == 37)
			{
				set_loading_text(loading_text,"Video Not Found!");
			}
			else if(j == 50)
			{
				set_loading_text(loading_text,string.Empty);
			}
			yield return new WaitForSeconds(0f);
			
		}
		StopAllCoroutines();
	}
	
	void set_loading_text(Text tex,string st)
	{
		
		// Writes only while the text is visible, so the cycle runs silently after its dialogue
		// closes.
		if(tex.gameObject.activeInHierarchy)
		{
			tex.text=st;
		}

	}
	
	public void Reward()
	{
		
		
		// The division is integer, done before Round. Example: fuel_index 1 and fuel_amount 7 give
		// 1 + 3 = 4.
		bonus_fuel_granted((int)Mathf.Round(fuel_index+Store_Manager.fuel_amount/2));
		
	}
	
	
	public void bonus_fuel_granted(int fuel_val)
	{
		fuel_audio.mute = true;
		
		fuel_index = fuel_val;
		
		end_fuel_once = false;
		// Runs while alert_fuel is still active, so the drain guard fails and this call changes no
		// images.
		changeFuelImage();
		
		alert_fuel.SetActive(false);
		
		HideAdmobBanner();
	}
	
	/// <summary>
	/// Declines the fuel offer: the warning audio resumes and the fuel counter is shown, which also
	/// blocks draining and Escape. end_fuel_once is cleared 2 s later by active_gameplay.
	/// </summary>
	public void close_fuel_bonus()
	{
		fuel_audio.mute = false;
		Invoke("active_gameplay",2);
		alert_fuel.SetActive(false);
		
		fuel_Counter_bg.SetActive(true);
		
		HideAdmobBanner();
	}
	
	void active_gameplay()
	{
		end_fuel_once = false;
	}
	
	
	
/// <summary>
/// Unity calls this only when this object has a collider and either side has a rigidbody; touching
/// a "sprite_trigger" object hides the guide arrow.
/// </summary>
void OnCollisionEnter(Collision other) {
		Debug.Log("detected");
		if (other.gameObject.tag == "sprite_trigger"){
			AnimatedRoundArrow.SetActive(false);
			
		}
		
		
	}
	
}
