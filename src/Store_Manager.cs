/*
 * Runs the plane store and the shared money screens. It keeps a cash balance, a life (health)
 * balance and per-plane ownership flags in PlayerPrefs, and keeps the on-screen labels, buttons
 * and dialogs in step with them. Awake seeds first-run defaults and loads ownership, Start draws
 * the first screen for plane_number, and Update re-reads the stored cash every frame. Button
 * handlers change plane_number and then go through plane_selection, which shows that plane's
 * model, its price or owned state, and its stat bars; buy_plane spends cash for planes 1 to 4.
 * Every life reward funnels through Update_Life, which saves the new total and opens the life
 * dialog when the total falls to zero or below.
 */
using UnityEngine;

using UnityEngine.UI;
using System;

/// <summary>
/// Awake publishes this object in the static instance field, so the last Store_Manager to wake is
/// the one that other code reaches through it.
/// </summary>
public class Store_Manager : MonoBehaviour {

    /// <summary>
    /// Plane models indexed by plane number. The code here reaches index 6 (Update, plane6_click),
    /// so the array needs at least seven entries, and Next_player uses its Length to decide when to
    /// hide the next button.
    /// </summary>
    public GameObject[] players;
    /// <summary>
    /// Index of the plane on screen, shared by every method here and used to index players,
    /// prices_Val and owned_Plane. It is static, so it outlives this object, but Awake resets it to
    /// 0.
    /// </summary>
    public static int plane_number;
    /// <summary>
    /// Four stat sliders, paired by index with the four labels in Accessories_percent;
    /// plane_acessaries writes indices 0 to 3 of both arrays.
    /// </summary>
    public GameObject[] Accessories_slider;
    public GameObject[] Accessories_percent;
    /// <summary>
    /// Level-screen copies of the four stat labels, filled by plane_acessaries_level with the same
    /// numbers as the store sliders.
    /// </summary>
    public GameObject[] level_Accessories_percent;

    public GameObject level;
    public GameObject ad_life_dialogue;
    public GameObject store_dialogue;
    public GameObject select_to_level;

    public Text plane_Price;
    /// <summary>
    /// Price per plane number. Index 0 is only displayed, indices 1 to 4 are charged by buy_plane,
    /// and indices 5 and 6 are only compared against cash.
    /// </summary>
    public int[] prices_Val;
    /// <summary>
    /// Ownership flags, 1 for owned, loaded from the plane_1 to plane_6 keys. Index 0 is never
    /// loaded and stays 0; plane 0 is handled as always available by plane_prices and
    /// enable_plane_OnBack instead.
    /// </summary>
    int[] owned_Plane = new int[7];
    public GameObject owned;
    public GameObject price_container;

    /// <summary>
    /// Life balance. 30000 is only the first-run value, written by Awake when health_Index is
    /// missing; after that it is replaced by the stored value.
    /// </summary>
    int health_val = 30000;
    public Text[] cash_Menu;
    /// <summary>
    /// In-memory copy of the p_Cash key. Update overwrites it from PlayerPrefs every frame, so any
    /// change must also be saved to that key or it is lost within a frame.
    /// </summary>
    int cash;

    public GameObject alert_cash;
    public GameObject cash_not_enough;

    public Text life_cash_menu;
    public Text life_cash_Store;
    public Text life_cash_Levels;

    public GameObject inapp_cash_dialogue;

    public static Store_Manager instance;

    public GameObject next;
    public GameObject previous;

    /// <summary>
    /// Clock fields for the timed life bonus. lastTime is persisted as a string under the lastTime
    /// key and parsed back in Start.
    /// </summary>
    static DateTime thisTime;
    static DateTime lastTime;
    static TimeSpan diffTime;

    /// <summary>
    /// Inspector switch that marks planes 1 to 4 as owned in PlayerPrefs on every Awake; planes 5
    /// and 6 are not affected.
    /// </summary>
    public bool buy_All_plane;

    /// <summary>
    /// Set true by buy_Coins_From_View_add and cleared by buy_life_From_View_add and Update_Cash,
    /// so it records whether the last ad request was for coins rather than life.
    /// </summary>
    public static bool coin_reward;

    /// <summary>
    /// Two alternative buttons per coin bundle: element 0 is shown when AdStatus is true and
    /// element 1 otherwise (see Start and inapp_cash).
    /// </summary>
    public GameObject[] purchase_c_bundle2;
    public GameObject[] purchase_c_bundle3;
    public static int CoinBundle1_amount = 30000;
    public static int CoinBundle2_amount = 80000;
    public static int CoinBundle3_amount = 200000;

    /// <summary>
    /// Life granted by reward_life_bundle1_inapp and reward_life_bundle2_inapp respectively.
    /// </summary>
    public static int healthBundle1_amount = 40000;
    public static int healthBundle2_amount = 100000;
    public static int fuel_amount = 11;

    /// <summary>
    /// Runs before Start, so the defaults and stored values are in place when Start draws the
    /// labels. Level1 to Level6 are set to 1 on every run, not only the first.
    /// </summary>
    void Awake() {
        PlayerPrefs.SetInt("Level1", 1);
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("Level4", 1);
        PlayerPrefs.SetInt("Level5", 1);
        PlayerPrefs.SetInt("Level6", 1);
        instance = this;
        plane_number = 0;
        if (buy_All_plane) {
            PlayerPrefs.SetInt("plane_1", 1);
            PlayerPrefs.SetInt("plane_2", 1);
            PlayerPrefs.SetInt("plane_3", 1);
            PlayerPrefs.SetInt("plane_4", 1);
        }

        // Read after the buy_All_plane writes, so those take effect in the same run; a missing key
        // reads as 0, meaning not owned.
        owned_Plane[1] = PlayerPrefs.GetInt("plane_1");
        owned_Plane[2] = PlayerPrefs.GetInt("plane_2");
        owned_Plane[3] = PlayerPrefs.GetInt("plane_3");
        owned_Plane[4] = PlayerPrefs.GetInt("plane_4");
        owned_Plane[5] = PlayerPrefs.GetInt("plane_5");
        owned_Plane[6] = PlayerPrefs.GetInt("plane_6");

        // First-run defaults: 30000 life and 50000 cash are written only when the keys are absent,
        // so stored progress is not reset here.
        if (!PlayerPrefs.HasKey("health_Index"))
            PlayerPrefs.SetInt("health_Index", health_val);

        if (!PlayerPrefs.HasKey("p_Cash")) {
            PlayerPrefs.SetInt("p_Cash", 50000);
        }

        // The key always exists by now because of the write above, so health_val ends up holding
        // the stored balance.
        if (PlayerPrefs.HasKey("health_Index"))
            health_val = PlayerPrefs.GetInt("health_Index");

        // On the first run the current time is stored as the start of the bonus clock.
        // DateTime.ToString and Convert.ToDateTime both use the current culture, so the saved
        // string parses back only while that culture stays the same.
        if (!PlayerPrefs.HasKey("lastTime")) {
            thisTime = System.DateTime.Now;
            PlayerPrefs.SetString("lastTime", thisTime.ToString());
            lastTime = Convert.ToDateTime(PlayerPrefs.GetString("lastTime"));
        }

        // Cash is read last, so on a first run it reflects the default just written.
        cash = PlayerPrefs.GetInt("p_Cash");
    }

    /// <summary>
    /// The banner is only requested when AdStatus is the string true, whereas hiding it below
    /// happens unconditionally.
    /// </summary>
    void showAdmobBanner() {
        if (PlayerPrefs.GetString("AdStatus") == "true") {
            AdsManager.Instance.showBanner();
        }
    }
    void hideAdmobBanner() {
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Grants 10000 life per full six-minute block since lastTime, counting at least 1 and at most
    /// 3 blocks. Example: 20 minutes elapsed gives 20 - 20 % 6 = 18, so periods is 3 and 30000 life
    /// is added; 100 minutes gives 16 blocks, clamped to 3. Under six minutes gives periods 0, so
    /// nothing is granted and lastTime is kept, which lets the time keep adding up.
    /// </summary>
    void caluculate_Time_for_bonus() {
        thisTime = System.DateTime.Now;

        diffTime = thisTime - lastTime;

        // TotalHours * 60 is the elapsed time in minutes, rounded to the nearest whole minute.
        var minutes = Math.Round(diffTime.TotalHours * 60);
        var periods = (minutes - (minutes % 6)) / 6;

        if ((periods % 1) == 0 && periods != 0) {

            // The clock restarts from now, so spare minutes beyond the counted blocks are dropped,
            // as are blocks above 3. For example, after 20 minutes the leftover 2 minutes are not
            // carried over.
            lastTime = thisTime;
            PlayerPrefs.SetString("lastTime", lastTime.ToString());

            int bonusCount = Convert.ToInt32(periods);
            bonusCount = Mathf.Clamp(bonusCount, 1, 3);
            if (bonusCount <= 1)
                bonusCount = 1;

            Update_Life((10000 * bonusCount));
        }
    }

    /// <summary>
    /// Only plays the click and flags the pending reward as coins; the cash itself is added only
    /// when Update_Cash is called.
    /// </summary>
    public void buy_Coins_From_View_add() {
        click_sound();
        coin_reward = true;
    }

    public void buy_CoinBundle1() {
        click_sound();
    }

    public void buy_CoinBundle2() {
        click_sound();

    }

    public void buy_CoinBundle3() {
        click_sound();

    }

    /// <summary>
    /// Adds pass_coins to cash and saves it to p_Cash at once, so the per-frame reread in Update
    /// keeps the new value. It then clears coin_reward and closes the in-app cash dialog.
    /// </summary>
    public void Update_Cash(int pass_coins) {

        coin_reward = false;
        cash += pass_coins;
        PlayerPrefs.SetInt("p_Cash", cash);
        inapp_cash_dialogue.SetActive(false);
    }

    /// <summary>
    /// Adds amount to the life balance and saves it, then sets all three life labels. A positive
    /// total closes the life dialog if it is open; a total of zero or below shows 0 and opens the
    /// dialog so the player is prompted for more life.
    /// </summary>
    void Update_Life(int amount) {
      
        health_val += amount;
        PlayerPrefs.SetInt("health_Index", health_val);

        if (health_val > 0) {
            life_cash_menu.text = health_val + "";
            life_cash_Store.text = health_val + "";
            life_cash_Levels.text = health_val + "";


            if (ad_life_dialogue.activeInHierarchy)
                ad_life_dialogue.SetActive(false);

        } else {
            health_val = 0;
            life_cash_menu.text = health_val + "";
            life_cash_Store.text = health_val + "";
            life_cash_Levels.text = health_val + "";
            if (!ad_life_dialogue.activeInHierarchy)
                ad_life_dialogue.SetActive(true);
        }
    }

    public void buy_life_bundle1_inapp() {
        click_sound();

    }
    public void buy_life_bundle2_inapp() {
        click_sound();

    }

    /// <summary>
    /// Credits healthBundle1_amount (40000 by default) and closes the life dialog and banner
    /// directly, without the click sound that close_ad_life_dialogue plays.
    /// </summary>
    public void reward_life_bundle1_inapp() {

        Update_Life(healthBundle1_amount);

        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }

    /// <summary>
    /// Same as above with healthBundle2_amount, 100000 by default.
    /// </summary>
    public void reward_life_bundle2_inapp() {

        Update_Life(healthBundle2_amount);

        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }


    /// <summary>
    /// Marks the pending ad reward as life by clearing coin_reward; no life is added here.
    /// </summary>
    public void buy_life_From_View_add() {
        click_sound();
        coin_reward = false;
    }


    /// <summary>
    /// Adds a fixed 10000 life; close_ad_life_dialogue also plays the click sound.
    /// </summary>
    public void reward_life() {
        
        Update_Life(10000);

        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    /// <summary>
    /// The fixed amounts 50000 here and 100000 below are separate from the healthBundle fields used
    /// by the _inapp variants.
    /// </summary>
    public void reward_life_Bundle1() {

        Update_Life(50000);
        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    public void reward_life_Bundle2() {
        Update_Life(100000);
        close_ad_life_dialogue();
        hideAdmobBanner();
    }

    public void close_ad_life_dialogue() {
        click_sound();
        ad_life_dialogue.SetActive(false);
        hideAdmobBanner();
    }

    /// <summary>
    /// Opens the life dialog without changing the balance.
    /// </summary>
    public void Show_ad_life_dialogue() {
        click_sound();
        ad_life_dialogue.SetActive(true);
    }
    /// <summary>
    /// Leaves the store for the level screen. It copies the current plane's stats to the level
    /// labels, then tells the Main_Menu object which level button to act on. A new game always
    /// targets level 1; a continued game uses Game_Manager.current_Level_unlocked, where 7 or any
    /// value outside 2 to 7 broadcasts nothing.
    /// </summary>
    public void select_level_dialogue() {
        click_sound();
        store_dialogue.SetActive(false);
        level.SetActive(true);
        instance.active_plane_acessaries();
        // GameObject.Find only returns active objects, so Main_Menu must be active here, or
        // reading its transform below throws a null reference exception.
        GameObject main_Menu_Mgr = GameObject.Find("Main_Menu");
        // DontRequireReceiver means there is no error if no script under Main_Menu defines the
        // broadcast method.
        if (!Game_Manager.isLevel_Continue)
            main_Menu_Mgr.transform.BroadcastMessage("level1_Button", SendMessageOptions.DontRequireReceiver);
        else {
            switch (Game_Manager.current_Level_unlocked) {
                case 2:
                    main_Menu_Mgr.transform.BroadcastMessage("level2_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 3:
                    main_Menu_Mgr.transform.BroadcastMessage("level3_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 4:
                    main_Menu_Mgr.transform.BroadcastMessage("level4_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 5:
                    main_Menu_Mgr.transform.BroadcastMessage("level5_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 6:
                    main_Menu_Mgr.transform.BroadcastMessage("level6_Button", SendMessageOptions.DontRequireReceiver);
                    break;
                case 7:
                    break;
            }
        }
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Runs after every Awake in the scene, so lastTime, health_val and cash are already loaded.
    /// </summary>
    void Start() {
        if (PlayerPrefs.GetString("AdStatus") == "true") {
            purchase_c_bundle2[0].SetActive(true);
            purchase_c_bundle2[1].SetActive(false);
            purchase_c_bundle3[0].SetActive(true);
            purchase_c_bundle3[1].SetActive(false);
        } else {
            purchase_c_bundle2[0].SetActive(false);
            purchase_c_bundle2[1].SetActive(true);
            purchase_c_bundle3[0].SetActive(false);
            purchase_c_bundle3[1].SetActive(true);
        }

        // Parsed here as well because Awake only sets lastTime on the first run; on later runs
        // this is where the stored clock is loaded.
        if (PlayerPrefs.HasKey("lastTime")) {
            lastTime = Convert.ToDateTime(PlayerPrefs.GetString("lastTime"));
        }

        // Below 10000 life the balance is shown as 0 and the life dialog opens; for example, a
        // stored 8000 displays 0. Only the in-memory value is zeroed here, and the stored key is
        // left as it is until Update_Life next saves.
        if (health_val >= 10000) {
            life_cash_menu.text = health_val + "";
            life_cash_Store.text = health_val + "";
            life_cash_Levels.text = health_val + "";
            ad_life_dialogue.SetActive(false);
        } else {
            health_val = 0;
            life_cash_menu.text = health_val + "";
            life_cash_Store.text = health_val + "";
            life_cash_Levels.text = health_val + "";
            ad_life_dialogue.SetActive(true);
        }

        // plane_number is 0 after Awake, so the store opens on plane 0 with the previous button
        // hidden.
        plane_acessaries(plane_number);
        players[plane_number].SetActive(true);
        previous.SetActive(false);
        plane_prices(plane_number);
        cash_Menu[0].text = cash + "";
        cash_Menu[1].text = cash + "";
        cash_Menu[2].text = cash + "";

        alert_cash.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        // Re-read every frame, so the stored key is the source of truth for cash.
        cash = PlayerPrefs.GetInt("p_Cash");

        // The labels are rewritten only when none of the three already shows the stored value.
        if ((cash_Menu[0].text != cash.ToString()) && (cash_Menu[1].text != cash.ToString()) && (cash_Menu[2].text != cash.ToString())) {
            cash_Menu[0].text = cash + "";
            cash_Menu[1].text = cash + "";
            cash_Menu[2].text = cash + "";
        }
     
        // Keeps the arrows matched to the ends of the list: previous is hidden on plane 0, and
        // next is hidden on plane 6, the last plane Next_player can reach.
        if (players[0].activeInHierarchy) {
            previous.SetActive(false);
        }
        if (players[6].activeInHierarchy) {
            next.SetActive(false);
        }
    }

    /// <summary>
    /// Public wrapper so other scripts can refresh the level-screen stats for the current plane.
    /// </summary>
    public void active_plane_acessaries() {
        plane_acessaries_level(plane_number);
    }
    /// <summary>
    /// Buys the plane at plane_number. For planes 1 to 4 it deducts prices_Val[n] when cash covers
    /// it, saves both the cash and the plane_n key, and swaps the price panel for the owned state.
    /// Planes 5 and 6 are not sold and show Coming Soon when affordable; plane 0 has no case, so
    /// nothing happens. Example: with 50000 cash and a price of 30000, cash becomes 20000 and
    /// plane_n is stored as 1.
    /// </summary>
    public void buy_plane() {
        click_sound();
        switch (plane_number) {
            case 1:
                if (cash >= prices_Val[1]) {
                    cash = cash - prices_Val[1];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[1] = 1;
                    PlayerPrefs.SetInt("plane_1", owned_Plane[1]);
                    owned.SetActive(true);
                    // The select-level button appears only when Menu_Manager.isPlay is set.
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    price_container.SetActive(false);
                } else {
                    // The alert closes itself after half a second through disable_Alert, which
                    // also restores the default text.
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", .5f);
                }
                break;
            case 2:
                if (cash >= prices_Val[2]) {
                    cash = cash - prices_Val[2];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[2] = 1;
                    PlayerPrefs.SetInt("plane_2", owned_Plane[2]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    price_container.SetActive(false);
                } else {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", .5f);
                }
                break;
            case 3:
                if (cash >= prices_Val[3]) {
                    cash = cash - prices_Val[3];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[3] = 1;
                    PlayerPrefs.SetInt("plane_3", owned_Plane[3]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    price_container.SetActive(false);
                } else {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", .5f);
                }
                break;
            case 4:
                if (cash >= prices_Val[4]) {
                    cash = cash - prices_Val[4];
                    PlayerPrefs.SetInt("p_Cash", cash);
                    owned_Plane[4] = 1;
                    PlayerPrefs.SetInt("plane_4", owned_Plane[4]);
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    price_container.SetActive(false);
                } else {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", .5f);
                }
                break;
            case 5:
                if (cash >= prices_Val[5]) {
                    // Having enough cash only changes the message; no cash is spent and ownership
                    // is unchanged.
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Coming Soon...!";
                    Invoke("disable_Alert", .5f);
                } else {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
                    Invoke("disable_Alert", .5f);
                }
                break;
                     case 6:
                if (cash >= prices_Val[6]) {
                    alert_cash.SetActive(true);
                    cash_not_enough.GetComponent<Text>().text = "Coming Soon...!";
                    Invoke("disable_Alert", .5f);
                } else {
                    alert_cash.SetActive(true);
                    Invoke("disable_Alert", .5f);
                }
                break;
        }

    }

    /// <summary>
    /// Resets the text so a Coming Soon message does not carry over into the next alert.
    /// </summary>
    void disable_Alert() {
        alert_cash.SetActive(false);
        cash_not_enough.GetComponent<Text>().text = "Not Enough Cash !";
    }
    /// <summary>
    /// Sets the four store stat sliders and their percent labels for a plane, with each label
    /// repeating its slider value. The same table is written again in plane_acessaries_level, so a
    /// change to one plane's stats must be made in both places. Plane numbers outside 0 to 6 leave
    /// the bars unchanged.
    /// </summary>
    void plane_acessaries(int p_number) {
        switch (p_number) {
            case 0:
                Accessories_slider[0].GetComponent<Slider>().value = 50;
                Accessories_percent[0].GetComponent<Text>().text = "50 %";
                Accessories_slider[1].GetComponent<Slider>().value = 30;
                Accessories_percent[1].GetComponent<Text>().text = "30 %";
                Accessories_slider[2].GetComponent<Slider>().value = 40;
                Accessories_percent[2].GetComponent<Text>().text = "40 %";
                Accessories_slider[3].GetComponent<Slider>().value = 55;
                Accessories_percent[3].GetComponent<Text>().text = "55 %";
                break;
            case 1:
                Accessories_slider[0].GetComponent<Slider>().value = 60;
                Accessories_percent[0].GetComponent<Text>().text = "60 %";
                Accessories_slider[1].GetComponent<Slider>().value = 40;
                Accessories_percent[1].GetComponent<Text>().text = "40 %";
                Accessories_slider[2].GetComponent<Slider>().value = 60;
                Accessories_percent[2].GetComponent<Text>().text = "60 %";
                Accessories_slider[3].GetComponent<Slider>().value = 60;
                Accessories_percent[3].GetComponent<Text>().text = "60 %";
                break;
            case 2:
                Accessories_slider[0].GetComponent<Slider>().value = 65;
                Accessories_percent[0].GetComponent<Text>().text = "65 %";
                Accessories_slider[1].GetComponent<Slider>().value = 60;
                Accessories_percent[1].GetComponent<Text>().text = "60 %";
                Accessories_slider[2].GetComponent<Slider>().value = 70;
                Accessories_percent[2].GetComponent<Text>().text = "70 %";
                Accessories_slider[3].GetComponent<Slider>().value = 50;
                Accessories_percent[3].GetComponent<Text>().text = "50 %";
                break;
            case 3:
                Accessories_slider[0].GetComponent<Slider>().value = 80;
                Accessories_percent[0].GetComponent<Text>().text = "80 %";
                Accessories_slider[1].GetComponent<Slider>().value = 50;
                Accessories_percent[1].GetComponent<Text>().text = "50 %";
                Accessories_slider[2].GetComponent<Slider>().value = 80;
                Accessories_percent[2].GetComponent<Text>().text = "80 %";
                Accessories_slider[3].GetComponent<Slider>().value = 80;
                Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
            case 4:
                Accessories_slider[0].GetComponent<Slider>().value = 85;
                Accessories_percent[0].GetComponent<Text>().text = "85 %";
                Accessories_slider[1].GetComponent<Slider>().value = 60;
                Accessories_percent[1].GetComponent<Text>().text = "60 %";
                Accessories_slider[2].GetComponent<Slider>().value = 80;
                Accessories_percent[2].GetComponent<Text>().text = "80 %";
                Accessories_slider[3].GetComponent<Slider>().value = 70;
                Accessories_percent[3].GetComponent<Text>().text = "70 %";
                break;
            case 5:
                Accessories_slider[0].GetComponent<Slider>().value = 90;
                Accessories_percent[0].GetComponent<Text>().text = "90 %";
                Accessories_slider[1].GetComponent<Slider>().value = 85;
                Accessories_percent[1].GetComponent<Text>().text = "85 %";
                Accessories_slider[2].GetComponent<Slider>().value = 90;
                Accessories_percent[2].GetComponent<Text>().text = "90 %";
                Accessories_slider[3].GetComponent<Slider>().value = 80;
                Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
                     case 6:
                Accessories_slider[0].GetComponent<Slider>().value = 100;
                Accessories_percent[0].GetComponent<Text>().text = "100 %";
                Accessories_slider[1].GetComponent<Slider>().value = 85;
                Accessories_percent[1].GetComponent<Text>().text = "85 %";
                Accessories_slider[2].GetComponent<Slider>().value = 95;
                Accessories_percent[2].GetComponent<Text>().text = "95 %";
                Accessories_slider[3].GetComponent<Slider>().value = 85;
                Accessories_percent[3].GetComponent<Text>().text = "85 %";
                break;
        }
    }
    /// <summary>
    /// Public entry that lets other scripts redraw the price panel for the current plane.
    /// </summary>
    public void plane_price_refresh() {
        plane_prices(plane_number);
    }
    /// <summary>
    /// Chooses between the price panel and the owned state for a plane. Plane 0 is always treated
    /// as owned. For planes 1 to 6, while owned_Plane[n] is 0 the price prices_Val[n] is shown and
    /// select-level is hidden; otherwise the price is hidden and select-level is shown only when
    /// Menu_Manager.isPlay. The owned object is activated in every branch.
    /// </summary>
    void plane_prices(int p_number) {
        switch (p_number) {
            case 0:
                plane_Price.text = prices_Val[0] + "";
                owned.SetActive(true);
                if (Menu_Manager.isPlay)
                    select_to_level.SetActive(true);
                else
                    select_to_level.SetActive(false);
                price_container.SetActive(false);
                break;
            case 1:
                if (owned_Plane[1] == 0) {
                    plane_Price.text = prices_Val[1] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                    price_container.SetActive(false);
                }
                break;
            case 2:
                if (owned_Plane[2] == 0) {
                    plane_Price.text = prices_Val[2] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                }
                break;
            case 3:
                if (owned_Plane[3] == 0) {
                    plane_Price.text = prices_Val[3] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                }
                break;
            case 4:
                if (owned_Plane[4] == 0) {
                    plane_Price.text = prices_Val[4] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                }
                break;
            case 5:
                if (owned_Plane[5] == 0) {
                    plane_Price.text = prices_Val[5] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                }
                break;
                     case 6:
                if (owned_Plane[6] == 0) {
                    plane_Price.text = prices_Val[6] + "";
                    owned.SetActive(true);
                    select_to_level.SetActive(false);
                    price_container.SetActive(true);
                } else {
                    owned.SetActive(true);
                    price_container.SetActive(false);
                    if (Menu_Manager.isPlay)
                        select_to_level.SetActive(true);
                    else
                        select_to_level.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Used when leaving the store: keeps the shown plane if it is owned, otherwise falls back to
    /// plane 0 and resets plane_number to match. Only the models are switched; prices and stat bars
    /// are not redrawn. Plane 0 has no case and stays as it is.
    /// </summary>
    public void enable_plane_OnBack() {
        switch (plane_number) {
            case 1:
                if (owned_Plane[1] == 1) {
                    players[1].SetActive(true);
                    deactive_players(1);
                } else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
            case 2:
                if (owned_Plane[2] == 1) {
                    players[2].SetActive(true);
                    deactive_players(2);
                } else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
            case 3:
                if (owned_Plane[3] == 1) {
                    players[3].SetActive(true);
                    deactive_players(3);
                } else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
            case 4:
                if (owned_Plane[4] == 1) {
                    players[4].SetActive(true);
                    deactive_players(4);
                } else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
            case 5:
                if (owned_Plane[5] == 1) {
                    players[5].SetActive(true);
                    deactive_players(5);
                } else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
                 case 6:
                if (owned_Plane[6] == 1) {
                    players[6].SetActive(true);
                    deactive_players(6);
                }
                else {
                    deactive_players(0);
                    players[0].SetActive(true);
                    plane_number = 0;
                }
                break;
        }
    }
    /// <summary>
    /// Central redraw for plane_number: shows its model, updates the price panel and stat bars,
    /// then hides every other model. All plane click handlers and both arrow buttons end here.
    /// </summary>
    void plane_selection() {
        switch (plane_number) {
            case 0:
                players[0].SetActive(true);
                plane_prices(0);
                plane_acessaries(0);
                deactive_players(0);
                break;
            case 1:
                players[1].SetActive(true);
                plane_prices(1);
                plane_acessaries(1);
                deactive_players(1);
                break;
            case 2:
                players[2].SetActive(true);
                plane_prices(2);
                plane_acessaries(2);
                deactive_players(2);
                break;
            case 3:
                players[3].SetActive(true);
                plane_prices(3);
                plane_acessaries(3);
                deactive_players(3);
                break;
            case 4:
                players[4].SetActive(true);
                plane_prices(4);
                plane_acessaries(4);
                deactive_players(4);
                break;
            case 5:
                players[5].SetActive(true);
                plane_prices(5);
                plane_acessaries(5);
                deactive_players(5);
                break;
                     case 6:
                players[6].SetActive(true);
                plane_prices(6);
                plane_acessaries(6);
                deactive_players(6);
                break;
        }
    }
    /// <summary>
    /// Hides every model whose reference differs from players[execpt_p_number]. The kept one is not
    /// activated here, so callers activate it themselves.
    /// </summary>
    private void deactive_players(int execpt_p_number) {
        foreach(GameObject g_player in players) {
            if (g_player != players[execpt_p_number]) {
                g_player.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Each click handler sets plane_number first, because plane_selection reads it rather than
    /// taking a parameter.
    /// </summary>
    public void plane0_click() {
        click_sound();
        plane_number = 0;
        plane_selection();
    }

    public void plane1_click() {
        click_sound();
        plane_number = 1;
        plane_selection();
    }

    public void plane2_click() {
        click_sound();
        plane_number = 2;
        plane_selection();
    }
    public void plane3_click() {
        click_sound();
        plane_number = 3;
        plane_selection();
    }
    public void plane4_click() {
        click_sound();
        plane_number = 4;
        plane_selection();
    }
    public void plane5_click() {
        click_sound();
        plane_number = 5;
        plane_selection();
    }
    public void plane6_click() {
        click_sound();
        plane_number = 6;
        plane_selection();
    }
    /// <summary>
    /// Chooses which variant of bundles 2 and 3 to show from AdStatus, using the same rule as
    /// Start, then opens the in-app cash dialog. The choice is redone on each open, so a changed
    /// AdStatus is picked up.
    /// </summary>
    public void inapp_cash() {
        click_sound();
        if (PlayerPrefs.GetString("AdStatus") == "true") {
            purchase_c_bundle2[0].SetActive(true);
            purchase_c_bundle2[1].SetActive(false);
            purchase_c_bundle3[0].SetActive(true);
            purchase_c_bundle3[1].SetActive(false);
        } else {
            purchase_c_bundle2[0].SetActive(false);
            purchase_c_bundle2[1].SetActive(true);
            purchase_c_bundle3[0].SetActive(false);
            purchase_c_bundle3[1].SetActive(true);
        }
        inapp_cash_dialogue.SetActive(true);
    }

    public void close_inapp_dialogue() {
        click_sound();
        inapp_cash_dialogue.SetActive(false);
    }

    public void close_Purchase_life_dialogue() {
        click_sound();
        ad_life_dialogue.SetActive(false);
    }

    /// <summary>
    /// Writes only the level-screen labels, not sliders, using the same numbers as
    /// plane_acessaries; plane numbers out of range change nothing.
    /// </summary>
    void plane_acessaries_level(int p_number) {
        switch (p_number) {
            case 0:
                level_Accessories_percent[0].GetComponent<Text>().text = "50 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "30 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "40 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "55 %";
                break;
            case 1:
                level_Accessories_percent[0].GetComponent<Text>().text = "60 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "40 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "60 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "60 %";
                break;
            case 2:
                level_Accessories_percent[0].GetComponent<Text>().text = "65 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "60 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "70 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "50 %";
                break;
            case 3:
                level_Accessories_percent[0].GetComponent<Text>().text = "80 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "50 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "80 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
            case 4:
                level_Accessories_percent[0].GetComponent<Text>().text = "85 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "60 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "80 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "70 %";
                break;
            case 5:
                level_Accessories_percent[0].GetComponent<Text>().text = "90 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "85 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "90 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "80 %";
                break;
            case 6:
                level_Accessories_percent[0].GetComponent<Text>().text = "100 %";
                level_Accessories_percent[1].GetComponent<Text>().text = "85 %";
                level_Accessories_percent[2].GetComponent<Text>().text = "95 %";
                level_Accessories_percent[3].GetComponent<Text>().text = "85 %";
                break;
        }
    }

    /// <summary>
    /// Moves one plane forward. The arrow states are decided from the index before the step: with
    /// seven planes, leaving plane 5 (5 &gt;= 7 - 2) hides next. The index itself is not bounded
    /// here; the next button being hidden at the last plane is what stops it.
    /// </summary>
    public void Next_player() {
        players[plane_number].SetActive(false);
        if (plane_number >= players.Length - 2) {
            next.SetActive(false);
            previous.SetActive(true);
        } else {
            next.SetActive(true);
            previous.SetActive(true);
        }

        plane_number = (plane_number + 1);
        players[plane_number].SetActive(true);
        plane_selection();
        click_sound();
    }

    /// <summary>
    /// Mirror of Next_player: leaving plane 1 hides previous, making plane 0 the lowest reachable,
    /// and the index is again not checked here.
    /// </summary>
    public void Previous_player() {
        players[plane_number].SetActive(false);
        if (plane_number <= 1) {
            previous.SetActive(false);
            next.SetActive(true);
        } else {
            previous.SetActive(true);
            next.SetActive(true);
        }

        plane_number = (plane_number - 1);
        players[plane_number].SetActive(true);
        plane_selection();
        click_sound();
    }
    /// <summary>
    /// Every button handler routes through here, so PlaySound.instance must exist in the scene.
    /// </summary>
    private void  click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }
    
}
