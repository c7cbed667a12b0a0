/*
 * Sets up the level for the chosen aircraft and can run a mission countdown. Awake enables only
 * the entry of players at Store_Manager.plane_number, turns on the canvas and environment, and in
 * time-based mode shows Score as a timer label. Update counts missionTime down each frame until it
 * drops below zero. It then sets the static time-over flag and Game_Manager.isFailed. Button
 * events set buttonHold, and the gear and camera calls are broadcast to the chosen plane's
 * hierarchy.
 */
using UnityEngine;

using UnityEngine.UI;

public class plane_activator : MonoBehaviour {

    public bool isTime_Based = false;
    public GameObject[] players;
    public GameObject conves;
    public GameObject Score;
    private int index = 0;
    public static bool is_missionTimeOver = false;
    private int score_Index = 0;
    private Text score_Text;
    public GameObject environment_Enable;
    public float missionTime = 60;
    public bool buttonHold = false;
    public GameObject time_end_text;
    public static plane_activator instance = null;
    // Use this for initialization
    void Awake()
    {
        instance = this;
        environment_Enable.SetActive(true);
        buttonHold = false;
        // Static fields outlive a scene, so the flag is reset on each load.
        is_missionTimeOver = false;
        foreach (GameObject player in players)
        {
            // Compared by reference to the selected entry; a plane_number outside players throws
            // here.
            if (player == players[Store_Manager.plane_number])
            {
                player.SetActive(true);
                conves.SetActive(true);

                if (isTime_Based)
                {
                    Score.SetActive(true);
                    score_Index = Store_Manager.plane_number;
                }
            }
            else if (player)
            {
                player.SetActive(false);
            }

        }

        

        if (isTime_Based)
        {
            score_Text = Score.GetComponent<Text>();
            score_Text.fontSize = 30;
            score_Text.text = "Time Left : ";
        }
        else
        {
            Score.SetActive(false);
            
        }
    }

    public void pressed(UnityEngine.EventSystems.BaseEventData eventData)
    {
        buttonHold = true;
    }
    public void notpressed(UnityEngine.EventSystems.BaseEventData eventData)
    {
        buttonHold = false;
    }
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The countdown stops once Game_Manager.end_fuel_once is set.
        if (isTime_Based && !Game_Manager.end_fuel_once)
        {
            time_Calculation();
        }
	}
    void time_Calculation()
    {
        // The label shows the rounded time, for example 59.6 shows "Time : 60 Sec". Below zero the
        // level fails only when it is not already complete, failed or paused; because isFailed is
        // then set, this runs once.
        if (missionTime >= 0)
        {
            missionTime -= Time.deltaTime;
            score_Text.text = "Time : " + Mathf.Round(missionTime) + " Sec";
        }
        else if (!Game_Manager.isComplete && !Game_Manager.isFailed && !Game_Manager.isPause)
        {
            is_missionTimeOver = true;
            time_end_text.SetActive(true);
            Game_Manager.isFailed = true;
        }
    }
    /// <summary>
    /// Calls landingDownGear on every component in the selected plane's hierarchy;
    /// DontRequireReceiver means objects without that method raise no error.
    /// </summary>
    public void landing_DownGear()
    {
        players[Store_Manager.plane_number].transform.BroadcastMessage("landingDownGear", SendMessageOptions.DontRequireReceiver); 
    }
    public void switch_camera()
    {
        players[Store_Manager.plane_number].transform.BroadcastMessage("switchCamera", SendMessageOptions.DontRequireReceiver);
    }
}
