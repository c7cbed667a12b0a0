/*
 * Flies the player aircraft each frame. Speed eases toward the throttle slider times a boost
 * factor, the Aircraft_Handle stick eases into pitch, roll and yaw, and the transform moves
 * forward, clamped between ground height 2 and transform_y_val. A calculateHeight poll every 0.1 s
 * shows or hides the landing-gear and brake buttons and counts time spent outside the mission
 * boundary toward failure. Trigger callbacks handle route boxes and the landing zone, where a stop
 * ends the mission through comp. Gear toggles are locked by gear_anim until stopAnim re-arms them
 * 6.5 s later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HeliController : MonoBehaviour
{
	public GameObject aircraft_obj;
	
	public GameObject twinModelFor_anim;
	public Animation gearAnim, gearAnim2;
	public Camera[] All_camera;
	/// <summary>
	/// Index into All_camera of the enabled camera; switchCamera advances it and wraps to 0.
	/// </summary>
	int camera_Index = 0;
	public Camera mCameraObj, missionCompleteCamera;
	bool isCamSwitch = false;
	public bool isPlane_Max;
	/// <summary>
	/// Other code can set this; the next Update nudges joyPos.x to 0.1 and clears it.
	/// </summary>
	public static bool isPlane_hitted;
	public int transform_y_val = 150;
	/// <summary>
	/// Multiplier on every forward translation; Start lowers it to 1 unless isPlane_Max is set.
	/// </summary>
	int speedFactor = 5;
	public int gear_hide_height = 30;
	float clippingVal = 0;
	Vector3 rot;
	Vector3 input;
	public float speed;
	public Slider Throttle;
	public int bend_yAxis = 10;
	public AudioSource engineAudio;
	Rigidbody rig;
	float heightVal;
	public GameObject x1Btn, xxBtn, btnHold;
	bool isBoost = false;
	public float displayV;
	public GameObject speedText;
	public GameObject uiNeedle;
	Text spText;
	RectTransform needleRt;
	public GameObject brakeObj;
	Aircraft_Handle aH;
	float speedForSound;
	Vector2 joyPos;
	public float speedBoost = 1.1f;
	/// <summary>
	/// Set true after a stall in the air, on water at low speed, or when fuel ends; while true the
	/// ground clamp and the gear-button reveal are skipped.
	/// </summary>
	public static bool isGravity = false;
	public static bool refill = false;
	float initialTime, stayTime = 13;
	bool currentTime = true, enableText = true;
	Text countDown;
	GameObject GamePlay;
	GameObject Single_Joystick;
	Animator anim_on_Comp;
	Camera cam_on_Stay;
	/// <summary>
	/// Starts true and is cleared by the first successful landing, so the landing sequence runs
	/// once.
	/// </summary>
	public static bool islanded_Success = true;
	GameObject uiCamera;
	public GameObject landingGear, landingGearPressed, landingGearUnpressed, landingGearUnpressed_txt;
	/// <summary>
	/// True while the gear is down; it enables the y = 2 ground clamp on land and the brake button
	/// logic.
	/// </summary>
	bool isLandingGear = true;
	/// <summary>
	/// False while a gear animation runs; landingDownGear ignores taps until stopAnim sets it back.
	/// </summary>
	bool gear_anim = true;
	public GameObject center_object;
	public GameObject player_center_object;
	public int boundry_val;
	/// <summary>
	/// Grows by 0.1 each calculateHeight tick outside the boundary, so it tracks roughly seconds
	/// out of bounds.
	/// </summary>
	float boundry_alarming = 0f;
	public Text counter_val;
	public Transform angleMeter;
	RectTransform angleMeterRt;
	bool mov_status = false;

	public Animation anim_Gear_btn, anim_Brake_btn;
	/// <summary>
	/// One-shot guards: each button animation plays once per direction until the opposite call
	/// re-arms it.
	/// </summary>
	bool landing_Gear_btn_anim = true, brake_btn_down_check = true, brake_btn_up_check = true;
	public bool isFly = false;
	bool set_if_Fly = false;
	public AudioSource plane_fly;
	public AudioClip[] plane_audios;
	/// <summary>
	/// Route-exit countdown read by boundry_timer; leaving a route box resets it to 10.
	/// </summary>
	float count_down = 9f;
	public GameObject alert_for_route;
	public Text counter_text;
	public int alitude_limit_val = 50;
	public GameObject alert_for_Altitude;
	bool is_box_Trig = false;
	int player_numb = 0;
	public GameObject Speed_particles, air_particles;
	public float particles_activation_height = 10f, air_activation = 15f;

	/// <summary>
	/// All_camera must hold at least one camera; the plane number picks which gear clips are used.
	/// </summary>
	void Awake ()
	{
		player_numb = Store_Manager.plane_number;
		isGravity = false;
		camera_Index = 0;
		All_camera [camera_Index].enabled = true;
	}

	/// <summary>
	/// Speed 50 makes the gear clip reach its end pose almost at once. Plane 1 uses gearAnim, and
	/// plane 6 plays nothing.
	/// </summary>
	void play_Gear_anim ()
	{
		switch (player_numb) {
		case 0: 
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		case 1: 
			gearAnim ["GearRaise"].speed = 50;
			gearAnim.Play ("GearRaise");
			break;
		case 2: 
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		case 3: 
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		case 4: 
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		case 5: 
			gearAnim2 ["aircraft_landing_Gear"].speed = 50;
			gearAnim2.Play ("aircraft_landing_Gear");
			break;
		case 6: 
			
			break;

		}
	}

	/// <summary>
	/// An airborne start (isFly) snaps the gear up and unlocks gear toggling; a ground start zeroes
	/// the throttle.
	/// </summary>
	void Start ()
	{
		if (isFly) {
			play_Gear_anim ();
			stopAnim ();
			isLandingGear = false;
		} else
			Throttle.value = 0;
	

		islanded_Success = true;
		set_if_Fly = isFly;
		Application.targetFrameRate = 60;
	
		if (isPlane_Max == false) {
			speedFactor = 1;
		}
		counter_val.enabled = false;
		isBoost = false;
		rot = transform.localEulerAngles;
		isPlane_hitted = false;
		// rig stays unset until getComponent runs 0.1 s later.
		Invoke ("getComponent", 0.1f);
		InvokeRepeating ("calculateHeight", 0.1f, 0.1f);
		spText = speedText.GetComponent<Text> ();
		Invoke ("startSound", 0.3f);
		PlayerPrefs.SetInt ("Failed", 0);
		angleMeterRt = angleMeter.GetComponent<RectTransform> ();
		mov_status = false;
		// For the first second Update holds speed at 0.4, so an airborne start moves before the
		// throttle takes over.
		Invoke ("fly_set_false", 1f);
		

		alert_for_Altitude.SetActive (false);
	}

	void fly_set_false ()
	{
		isFly = false;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so the engine clip is unmuted unless
	/// health_Index is stored negative.
	/// </summary>
	void startSound ()
	{
		if (PlayerPrefs.GetInt ("health_Index") >= 0) {
			engineAudio.clip = plane_audios [0];
			engineAudio.mute = false;
		}
	}

	void switch_start_sound ()
	{
		engineAudio.clip = plane_audios [0];
	}

	void getComponent ()
	{
		rig = aircraft_obj.GetComponent<Rigidbody> ();
		
	}

	void Update ()
	{
		
		// The flight step is skipped after failure, after landing (mov_status), while not playing,
		// or once fuel has run out.
		if (!(Game_Manager.isFailed || mov_status || !(Game_Manager.instance.isPlaying) || Game_Manager.end_fuel_once)) {
			if (isFly) {
				speed = 0.4f;
			} else
				speed = Mathf.Lerp (speed, Throttle.value * speedBoost, Time.deltaTime * 0.2f);
			// The pitch target is 1 + speed/11.2 while boosted (speed 1.12 gives 1.1), or 0.95 +
			// speed/7.9 otherwise.
			if (isBoost)
				speedForSound = 1f + (speed / 11.2f);
			else
				speedForSound = 0.95f + (speed / 7.9f);
			if (player_numb == 1) {
				engineAudio.pitch = Mathf.Lerp (engineAudio.pitch, speedForSound, Time.deltaTime);
			}
			if (isPlane_hitted) {
				joyPos.x = 0.1f;
				isPlane_hitted = false;
			}

			// Below y 3 at speeds above 0.6, joyPos.y is eased here and again in the next block,
			// so it converges faster near the ground.
			if (speed > 0.6f) {
				if (transform.position.y <= 3f)
					joyPos.y = Mathf.Lerp (joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);

			}

			
			// Stick x is divided by 1.9, so a full deflection of 1 gives about 0.53 of roll and
			// yaw input.
			if (speed > 0.1f) {
				joyPos.y = Mathf.Lerp (joyPos.y, Aircraft_Handle.position.y, Time.deltaTime);
				joyPos.x = Mathf.Lerp (joyPos.x, (Aircraft_Handle.position.x / 1.9f), Time.deltaTime);
			}


			// Stall: at speed ≤ 0.1 above y 2.3, gravity turns on, the plane creeps forward at 3 ×
			// speedFactor per second, noses toward 1.2 × (bend_yAxis + 5), which is 18 with the
			// default 10, and the view switches to All_camera[4].
			if (speed <= 0.1f) {
				if (transform.position.y > 2.3f) {
					rig.useGravity = true;
					HeliController.isGravity = true;

				
					transform.Translate (Vector3.forward * 1.5f * speedFactor * Time.deltaTime * 2f);
					rot.x = Mathf.LerpAngle (rot.x, (1.2f * (bend_yAxis + 5)), Time.deltaTime * 2);
					switch_cam ();
				}
			}
			// On water at low speed the same fall happens at any height, with a faster push of 20
			// × speedFactor per second.
			if ((speed <= 0.1) && rayCast.isWater){
				rig.useGravity = true;
				HeliController.isGravity = true;
				
				
				transform.Translate (Vector3.forward * 2 * speedFactor * Time.deltaTime * 10);
				rot.x = Mathf.LerpAngle (rot.x, (1.2f * (bend_yAxis + 5)), Time.deltaTime * 2);
			}


			
			// Below speed 0.3 the pitch uses bend_yAxis, above it bend_yAxis + 5. Both move
			// forward at speed × speedFactor × 10 per second.
			if (speed < 0.3f) {
				rot.x = Mathf.LerpAngle (rot.x, joyPos.y * bend_yAxis, Time.deltaTime);
					transform.Translate (Vector3.forward * speed * speedFactor * Time.deltaTime * 10);
					if (air_particles.activeInHierarchy) {
						air_particles.SetActive (false);
					}
			} else {
				rot.x = Mathf.LerpAngle (rot.x, joyPos.y * (bend_yAxis + 5), Time.deltaTime);
				transform.Translate (Vector3.forward * speed * speedFactor * Time.deltaTime * 10);
					// With the defaults 10 and 15 the threshold is -5. A height exactly equal to
					// it leaves the particles as they are.
					if (heightVal > particles_activation_height - air_activation) {
						if (!air_particles.activeInHierarchy) {
							air_particles.SetActive (true);
						}
					} else if (heightVal < particles_activation_height - air_activation) {
						if (air_particles.activeInHierarchy) {
							air_particles.SetActive (false);
						}
					}

			}
			
			// Roll is applied only above 2.2, so the plane stays level on the ground. A stick x of
			// 0.53 targets about -13 degrees.
			if (heightVal > 2.2f) {
				
				rot.z = Mathf.LerpAngle (rot.z, joyPos.x * 1 * -25, Time.deltaTime * 2);
			}
			// The yaw target is the current rot.y plus an offset, so the heading keeps turning
			// while the stick is off centre. In the else branch joyPos.x is zero, so yaw holds.
			if (joyPos.x != 0f) {
				rot.y = Mathf.LerpAngle (rot.y, joyPos.x * speed * 8 + rot.y, Time.deltaTime * 2);
			} else {
				
				rot.y = Mathf.LerpAngle (rot.y, joyPos.x * 25 * 0.5f + rot.y, Time.deltaTime * 2);
			}
			

			// The meter moves vertically by the x component of the aircraft's local rotation
			// quaternion times 250, and turns with the roll angle.
			angleMeterRt.localPosition = new Vector3 (angleMeterRt.localPosition.x, aircraft_obj.transform.localRotation.x * 250, angleMeterRt.localPosition.z);
			angleMeterRt.localEulerAngles = new Vector3 (0, 0, rot.z);
			transform.localEulerAngles = rot;
		
			// On land with the gear down and gravity off, y is held at 2. At the top, y is clamped
			// just under transform_y_val.
			if (transform.position.y <= 2f && !isGravity) {

				if (isLandingGear && !rayCast.isWater) {
					transform.position = new Vector3 (transform.position.x, 2f, transform.position.z);					
				}


			} else if (transform.position.y >= transform_y_val) {
				transform.position = new Vector3 (transform.position.x, transform_y_val - 0.001f, transform.position.z);
			}

			speedo ();




			// Holding the button drives speedBoost to 0 and slows the plane. Otherwise speedBoost
			// eases to 1 while x1Btn shows (boost off) or to 1.35 while boosted.
			if (plane_activator.instance.buttonHold) {
				speedBoost = 0;
				speed = Mathf.Lerp (speed, speedBoost, Time.deltaTime);
				btnHold.SetActive (true);
			} else {
				if (x1Btn.activeInHierarchy) {
					speedBoost = Mathf.Lerp (speedBoost, 1f, Time.deltaTime * 0.8f);
					
				} else {
					speedBoost = Mathf.Lerp (speedBoost, 1.35f, Time.deltaTime * 0.8f);
				}

				btnHold.SetActive (false);
			}
		}

	}

	/// <summary>
	/// mov_status set here stops every later flight step in Update.
	/// </summary>
	void comp ()
	{


		Game_Manager.isComplete = true;
		mov_status = true;

	}

	void OnTriggerEnter (Collider other)
	{
		// Entering a route box shows the out-of-route alert and sound; leaving it clears them in
		// OnTriggerExit.
		if (other.gameObject.tag == "box_Trig") {
			
			alert_for_route.SetActive (true);
			is_box_Trig = true;
			PlaySound.instance.PlayOutOfRouteSound ();
		}
		
		if ((other.gameObject.tag == "landstay") && isLandingGear) {
			PlaySound.instance.PlayBrakeSound ();
			
		}
	}



	void OnTriggerStay (Collider other)
	{

		// A landing counts only on the landstay trigger at speed ≤ 0.1, and only once. The mission
		// camera is unparented so it stops following the plane.
		if ((other.gameObject.tag == "landstay") && (speed <= 0.1f) && islanded_Success) {
			islanded_Success = false;
			PlaySound.instance.PlayLandedSuccessfullySound ();
			foreach (Camera cam in All_camera) {
				cam.enabled = false;
			}
			missionCompleteCamera.enabled = true;
			missionCompleteCamera.transform.parent = null;
			Invoke ("comp", 1.4f);
			Debug.Log ("landSafely");
		}
		if (other.gameObject.tag == "box_Trig") {
			// The route-box countdown text is blanked on every frame spent inside the box.
			counter_text.text = string.Empty;
		}
		




	}


	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "box_Trig") {
			count_down = 10f;
			alert_for_route.SetActive (false);
			is_box_Trig = false;
		}





	}


	/// <summary>
	/// Runs every 0.1 s. Below 4 the gear button retracts. Between 4 and gear_hide_height it
	/// appears and blinks after 1 s, unless gravity is on or a gear animation runs. Above
	/// gear_hide_height it retracts.
	/// </summary>
	void calculateHeight ()
	{
		heightVal = transform.position.y;
		if (heightVal < gear_hide_height) {
			if (heightVal < 4) {

				if (landingGear.activeInHierarchy) {
					landing_Gear_btn_down ();	


				}
			} else {
				if (!landingGear.activeInHierarchy && gear_anim && HeliController.isGravity == false) {	
					
					anim_Gear_btn ["landing_gear_btn"].speed = 1f;
					anim_Gear_btn.Play ("landing_gear_btn");
					landingGear.SetActive (true);
					landing_Gear_btn_anim = true;
					Invoke ("play_blink", 1f);
					if (set_if_Fly == false) {
						set_if_Fly = true;
						landingGearPressed.SetActive (true);
						landingGearUnpressed.SetActive (false);
						landingGearUnpressed_txt.SetActive (false);
					}
					
				}

			}
			// With the gear down, the brake button shows below 2.1 on land and hides above 2.1.
			if (isLandingGear) {
				if (heightVal < 2.1f && !rayCast.isWater) {
					brake_btn_up ();

				} else if (heightVal > 2.1) {
					brake_btn_down ();

				}
			}
			alert_for_Altitude.SetActive (false);
		} else {
			if (landingGear.activeInHierarchy) {

				landing_Gear_btn_down ();
			}
		}
	
		if (heightVal > particles_activation_height && speed > 0.6f && !Game_Manager.isPause && !Game_Manager.instance.alert_fuel.activeInHierarchy && !Game_Manager.instance.Alert.activeInHierarchy)
		{

		} else 	if(heightVal <= particles_activation_height && speed <= 0.6f && !Game_Manager.isPause && !Game_Manager.instance.alert_fuel.activeInHierarchy && !Game_Manager.instance.Alert.activeInHierarchy)
		{
		}


		// Inside the boundary the warning clears, but only when boundry_val is nonzero.
		float distance = Vector3.Distance (player_center_object.transform.position, center_object.transform.position);
		if (distance > boundry_val) {
			exceedLimit ();

		} else {
			if (boundry_val != 0) {
				
			
				counter_val.enabled = false;
				boundry_alarming = 0f;
				
			}
		}

	}

	/// <summary>
	/// The check flags make brake_btn_up and brake_btn_down alternate, so repeated polls don't
	/// restart the animation.
	/// </summary>
	void brake_btn_up ()
	{
		if (brake_btn_up_check) {
			brake_btn_up_check = false;
			anim_Brake_btn ["brake_anim"].speed = 1f;
			anim_Brake_btn.Play ("brake_anim");

			brakeObj.SetActive (true);
			brake_btn_down_check = true;
		}



	}

	void brake_btn_down ()
	{
		if (brake_btn_down_check) {
			brake_btn_down_check = false;
			brake_btn_up_check = true;
			// Speed -1 with time at the clip length plays the clip backwards from its end; the
			// brake object hides after 0.67 s.
			anim_Brake_btn ["brake_anim"].speed = -1f;
			anim_Brake_btn ["brake_anim"].time = anim_Brake_btn ["brake_anim"].length;
			anim_Brake_btn.Play ("brake_anim");

			Invoke ("brakeObj_false", 0.67f);

		}
	}

	void brakeObj_false ()
	{
		brakeObj.SetActive (false);

	}

	void play_blink ()
	{
		
		anim_Gear_btn.Play ("landing_gear_btn_blink");
	}



	void landing_Gear_btn_down ()
	{
		// Plays the button clip backwards once, then hides the button 1 s later; a later reveal
		// re-arms the flag.
		if (landing_Gear_btn_anim) {
			landing_Gear_btn_anim = false;
			
			anim_Gear_btn ["landing_gear_btn"].speed = -1f;
			anim_Gear_btn ["landing_gear_btn"].time = anim_Gear_btn ["landing_gear_btn"].length;
			anim_Gear_btn.Play ("landing_gear_btn");
			Invoke ("landingGear_false", 1);
		}

	}

	void landingGear_false ()
	{
		landingGear.SetActive (false);

	}

	/// <summary>
	/// Ticks at 0.1 to 0.9 enable the text, 1.x and 2.x set the two warnings, 3.x and 4.x keep the
	/// last one, and past 5, about 50 ticks out of bounds, the mission fails.
	/// </summary>
	void exceedLimit ()
	{
		
		boundry_alarming += 0.1f;
		if (boundry_alarming > 5f) {
			counter_val.text = "Mission Failed ";
			Game_Manager.isFailed = true;
		} else {
			switch ((int)boundry_alarming) {
			case 0:
				counter_val.enabled = true;
				break;
			case 1:
				counter_val.text = "Move Back To Mission";
				
				break;
			case 2:
				counter_val.text = "Mission Will Be Failed In Few Seconds ";
				break;
			}
		}
	}

	void boundry_timer ()
	{
		count_down -= Time.deltaTime;
		// The "00" format rounds, so 9.6 s left shows "10".
		counter_text.text = count_down.ToString ("00");
		if (count_down <= 0) {

			alert_for_route.SetActive (false);
			count_down = 0;
			Game_Manager.isFailed = true;
			
		}

	}

	/// <summary>
	/// Update reads x1Btn's visibility to pick the boost target, so these toggles also steer that
	/// easing.
	/// </summary>
	public void boostButton ()
	{

		isBoost = !isBoost;
		if (isBoost == true) {
			
			speedBoost = 1.35f;
			x1Btn.SetActive (false);
			xxBtn.SetActive (true);
		} else {
			speedBoost = 1f;
			x1Btn.SetActive (true);
			xxBtn.SetActive (false);
		}
	}

	void speedo ()
	{
		// For speed 1 the display shows 280/1.5 ≈ "187" and the needle sits at 108 - 140 = -32
		// degrees.
		displayV = speed * 280;
		spText.text = ((displayV / 1.5f).ToString ("000"));
		uiNeedle.transform.eulerAngles = new Vector3 (uiNeedle.transform.eulerAngles.x, uiNeedle.transform.eulerAngles.y, (-displayV / 2f) + 108);

	}

	/// <summary>
	/// Only the camera at the new index stays enabled. Engine audio plays on a MainCamera-tagged
	/// camera, and plane_fly on any other.
	/// </summary>
	public void switchCamera ()
	{
	
		
		if (camera_Index >= (All_camera.Length - 1))
			camera_Index = 0;
		else
			camera_Index++;
		
		for (int j = 0; j < All_camera.Length; j++) {
			if (j == camera_Index) {
				button_click_sound ();
				All_camera [j].enabled = true;
				if (All_camera [j].gameObject.tag == "MainCamera") {
					engineAudio.mute = false;
					plane_fly.mute = true;
					
				} else {
					engineAudio.mute = true;
					plane_fly.mute = false;
				}	
				
			} else
				All_camera [j].enabled = false;
		}
		
	}

	

	/// <summary>
	/// Taps are ignored during the 6.5 s gear lock. Lowering the gear plays the landing clip;
	/// raising it also hides the brake button.
	/// </summary>
	public void landingDownGear ()
	{
		player_numb = Store_Manager.plane_number;
		if (gear_anim) {
			isLandingGear = !isLandingGear;
			if (isLandingGear) {
				
				button_click_sound ();
				PlaySound.instance.PlayGearOutSound ();
				landingGearPressed.SetActive (true);
				gearRise_Anim (false, true);
				gear_anim = false;
				landingGearUnpressed.SetActive (false);
				landingGearUnpressed_txt.SetActive (false);
			} else {
				button_click_sound ();
				PlaySound.instance.PlayGearInSound ();
				landingGearPressed.SetActive (false);
				landingGearUnpressed.SetActive (true);
				landingGearUnpressed_txt.SetActive (true);
				gearRise_Anim (true, false);
				brakeObj.SetActive (false);
				gear_anim = false;
				
			}
		}
		
	}
	
	
	
	/// <summary>
	/// For the shared clip, gearUp plays it forward and land plays it backward from its end; plane
	/// 1 uses its own clips. Either branch unlocks toggling after 6.5 s.
	/// </summary>
	void gearRise_Anim (bool gearUp, bool land)
	{
		if (gearUp) {
			switch (player_numb) {
			case 0: 
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 1: 
				gearAnim ["GearRaise"].speed = 1;
				gearAnim.Play ("GearRaise", PlayMode.StopAll);
				break;
			case 2: 
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 3: 
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 4: 
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 5: 
				gearAnim2 ["aircraft_landing_Gear"].speed = 1;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
				
			}
			Invoke ("stopAnim", 6.5f);
		}
		if (land) {
			switch (player_numb) {
			case 0: 
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 1: 
				gearAnim ["ladingGear"].speed = 1;
				gearAnim.Play ("ladingGear", PlayMode.StopAll);
				break;
			case 2: 
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 3: 
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 4: 
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			case 5: 
				gearAnim2 ["aircraft_landing_Gear"].speed = -1;
				gearAnim2 ["aircraft_landing_Gear"].time = gearAnim2 ["aircraft_landing_Gear"].length;
				gearAnim2.Play ("aircraft_landing_Gear", PlayMode.StopAll);
				break;
			}
			Invoke ("stopAnim", 6.5f);
		}
	}
	
	void stopAnim ()
	{
		
		gear_anim = true;
	}

	/// <summary>
	/// Turns off every flight camera and enables mCameraObj.
	/// </summary>
	void planecontroller_destroy ()
	{
		foreach (Camera cam in All_camera) {
			cam.enabled = false;
		}
		mCameraObj.enabled = true;

	}

	public void reloadScene ()
	{
		
		Application.LoadLevel (Application.loadedLevel);
	}
	


	
	void button_click_sound ()
 	{
	PlaySound.instance.PlayButtonSound ();
	}


	public void explode_force()
	{
	}

	/// <summary>
	/// Turns gravity on and moves one frame's worth forward at 3 × speedFactor per second.
	/// </summary>
	public void fuel_end_force()
	{
		switch_cam ();
		rig.useGravity = true;
		HeliController.isGravity = true;
		
		
		transform.Translate (Vector3.forward * 1.5f * speedFactor * Time.deltaTime * 2);
	}
	/// <summary>
	/// All_camera needs at least five cameras for index 4.
	/// </summary>
	void switch_cam()
	{
		foreach (Camera cam in All_camera) {
			cam.enabled = false;
		}
		All_camera [4].enabled = true;

	}

	void notification_text (bool gear_text, bool speed_text)
	{
		if (gear_text) {


		} 



	}

}
