/*
 * Drives the main menu, store, level-select, settings and quit screens of a Unity scene by
 * switching which panel GameObject is active. Panels close by playing their Animation clip in
 * reverse, and a delayed Invoke finishes the swap about one second later. Awake seeds PlayerPrefs
 * defaults (ad status, unlocked level, played level) and caches the Animation components, so every
 * referenced panel object must be assigned in the scene before it runs. A level button stores
 * level_number, which level_selection_pannel, print_text and load_level then read to highlight the
 * choice, type its mission text letter by letter and gate starting it on a health_Index price. The
 * Escape key steps back through whichever panel is open, with the anim_played flag blocking
 * further presses while a transition runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;


public class Menu_Manager : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this object's Start has run.
    /// </summary>
    public static Menu_Manager instance;

    /// <summary>
    /// Flipped on every handled Escape press: true means "step back from the current panel", false
    /// means "close the open quit dialogue". Branches that only close an overlay flip it back, so
    /// the next press again counts as a step back.
    /// </summary>
    bool isEscape;

    public GameObject store_manager_;

    public GameObject player;
    public GameObject static_plane;
    public GameObject menu;
    public GameObject quitDialogue;

    public GameObject levelsDialogue;

    /// <summary>
    /// Index i belongs to level i + 1. level_selection_pannel activates one entry here and the
    /// matching disabled entries for the other five, so both arrays need at least six elements.
    /// </summary>
    public GameObject[] levels_buttons;

    public GameObject[] levels_disable_buttons;

    public Text missions_Text;

    /// <summary>
    /// Only case 1 of level_selection_pannel touches these, showing index 0 and hiding 1 and 2, so
    /// at least three entries are needed.
    /// </summary>
    public GameObject[] plane_images;

    public GameObject settingDialogue;
    public GameObject soundOn;
    public GameObject soundOff;


    public GameObject musicOn;
    public GameObject musicOff;

    public GameObject store_obj;

    public GameObject bg_Menu_Sprite;
    public GameObject bg_Store_Sprite;
    /// <summary>
    /// Used only by sound() and music(). They start true regardless of MyAudioSettings, which Start
    /// uses to set the icons.
    /// </summary>
    bool isSound = true;
    bool isMusic = true;

    /// <summary>
    /// Currently selected level, 1 to 6, used as a 1-based index into mission and
    /// all_objective_text.
    /// </summary>
    int level_number = 1;

    /// <summary>
    /// While true, Update calls PlayerPrefs.DeleteAll on every frame.
    /// </summary>
    public bool deletePrefs;

    /// <summary>
    /// When set, Awake overwrites the saved level_Unlocked with 6, after the default has been
    /// written.
    /// </summary>
    public bool unlock_All_levels;


    int levelUnlocked;

    /// <summary>
    /// Cached copy of the "level_Unlocked" pref. Each level button compares its own number against
    /// this value, and only level_unlocked_refresh reloads it.
    /// </summary>
    int level_unlocked = 1;

    /// <summary>
    /// Static and readable as Menu_Manager.isPlay. It becomes true when play, store_View or a
    /// continued level opens the store, and false again on the back buttons.
    /// </summary>
    public static bool isPlay;

    public GameObject start;

    public GameObject start_disable;

    public GameObject locked_levels;

    /// <summary>
    /// Turned on by activate_loading when a level start begins. Nothing in this class turns it off.
    /// </summary>
    public GameObject loading;

    /// <summary>
    /// Shown from 1 s to 3 s after play(). While it is up, Escape only hides it.
    /// </summary>
    public GameObject temploading;

    public Text level_Number_Text;

    /// <summary>
    /// These are cached once in Awake. The reverse-play helpers index them by clip name, so each
    /// object needs an Animation holding the named clip.
    /// </summary>
    private Animation menu_ani;

    Animation store_ani;

    Animation quit_ani;
    Animation level_ani;
    Animation setting_ani;

    public GameObject container_Slider;

    public GameObject health_dialogue;

    /// <summary>
    /// While either dialogue is active, the Escape branches for menu, levels and store are skipped,
    /// so the press closes the overlay instead of leaving the panel behind it.
    /// </summary>
    public GameObject inapp_cash_dialogue;

    public GameObject ad_life_dialogue;

    /// <summary>
    /// Debounce for Escape. A handled press clears it, and anim_played_set restores it 2 s later;
    /// play() and store_View also clear it for 4 s and 2 s.
    /// </summary>
    private bool anim_played = true;

    /// <summary>
    /// Indexed by level_number - 1, so it needs six entries for levels 1 to 6.
    /// </summary>
    public string[] all_objective_text;

    /// <summary>
    /// Every level button sets this to the same array reference as all_objective_text, not a copy.
    /// </summary>
    private string[] obj_text;

    public Text[] mission;

    /// <summary>
    /// Seconds between typed letters in print_text, on top of one extra frame per letter. For
    /// example, 0.2 with a 30-letter objective takes about 6 s plus 30 frames.
    /// </summary>
    public float letterPause = 0.2f;

    /// <summary>
    /// Loaded from the "level_played" pref in Awake only. The level numbered level_played + 1 shows
    /// a price and needs health_Index of at least that price before it can start.
    /// </summary>
    private int level_played;

    /// <summary>
    /// Opened by a level button when the chosen level is exactly one above the highest unlocked
    /// level.
    /// </summary>
    public GameObject video_panel;

    /// <summary>
    /// Set by watch_video just before a rewarded ad is requested, and cleared by close_videoPanel
    /// and Start.
    /// </summary>
    public static bool is_videoForlevel;

    public static bool show_Admob_Once = true;

    void Awake()
    {

        // Written only when the key is missing, so a saved value survives restarts.
        if (!PlayerPrefs.HasKey("AdStatus"))
        {
            PlayerPrefs.SetString("AdStatus", "true");
        }

        // The default of 1 leaves only level 1 unlocked on a fresh install.
        if (!PlayerPrefs.HasKey("level_Unlocked"))
        {
            PlayerPrefs.SetInt("level_Unlocked", 1);
        }

        // Runs after the default is written, so it also overrides any saved progress.
        if (unlock_All_levels)
        {
            PlayerPrefs.SetInt("level_Unlocked", 6);
        }

        // level_played still holds its default 0 here, so a first launch stores 0.
        if (!PlayerPrefs.HasKey("level_played"))
        {
            PlayerPrefs.SetInt("level_played", level_played);
        }

        level_played = PlayerPrefs.GetInt("level_played");

        // Must come after the pref defaults above so level_unlocked reads a value that exists.
        level_unlocked_refresh();
        store_ani = store_obj.GetComponent<Animation>();
        quit_ani = quitDialogue.GetComponent<Animation>();
        level_ani = levelsDialogue.GetComponent<Animation>();
        setting_ani = settingDialogue.GetComponent<Animation>();
        menu_ani = menu.GetComponent<Animation>();
        obj_text = all_objective_text;
    }

    /// <summary>
    /// Reloads level_unlocked from prefs and resets the level label to "1". It hides the
    /// locked-levels overlay once more than three levels are open, so level_Unlocked 4 hides it
    /// while 3 leaves it as it is.
    /// </summary>
    public void level_unlocked_refresh()
    {
        if (PlayerPrefs.HasKey("level_Unlocked"))
        {
            level_unlocked = PlayerPrefs.GetInt("level_Unlocked");

            level_Number_Text.text = "1";

            if (level_unlocked > 3)
            {
                locked_levels.SetActive(false);
            }

        }



    }

    void Start()
    {
        instance = this;
        // Restores normal time, because both Invoke delays and WaitForSeconds in print_text run on
        // scaled time and would stall if a previous scene left it at 0.
        Time.timeScale = 1;
        level_number = 1;
        isEscape = false;
        isPlay = false;
        is_videoForlevel = false;


        // A value other than 0 or 1 leaves both icons as set in the scene. The sound-effect block
        // below works the same way.
        if (MyAudioSettings.background == 1)
        {
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else if (MyAudioSettings.background == 0)
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }

        if (MyAudioSettings.soundEffects == 1)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);
        }

        else if (MyAudioSettings.soundEffects == 0)
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }

        // A continued level skips the main menu and opens the store directly, the same end state
        // that play() reaches, with the slider appearing after about 1 s. Otherwise the level
        // buttons are prepared for level 1.
        if (Game_Manager.isLevel_Continue)
        {
            menu.SetActive(false);
            store_obj.SetActive(true);
            isPlay = true;
            static_plane.SetActive(false);
            Store_Manager.instance.plane_price_refresh();
            Invoke("activate_container_Slider", 1.010f);
        }
        else
        {
            level_selection_pannel();
        }

        // Hidden straight away. In the continue branch, the 1.01 s Invoke above turns it back on.
        container_Slider.SetActive(false);
        // Keeps the device screen from dimming while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        hideAdmobInt();
        
        Invoke("hideAdmobInt", 0.5f);
    }

    /// <summary>
    /// Shows the banner only while "AdStatus" is "true". Several other methods call
    /// AdsManager.Instance.showBanner directly without this check.
    /// </summary>
    void showAdmobBanner()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
            AdsManager.Instance.showBanner();
        }
    }

    void hideAdmobBanner()
    {
        
    }

    void hideAdmobInt()
    {
       
    }

    void showAdmobIntestital()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
           
        }
        
    }

    /// <summary>
    /// Shows the mediation interstitial, gated on "AdStatus" in the same way as showAdmobBanner.
    /// </summary>
    void show_Mediation()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
            Heyzap.HZInterstitialAd.Show();

        }
    }

    public void oninappadnanbhai()
    {
        
    }

    void Update()
    {
        // DeleteAll runs again on every frame while the inspector flag stays on.
        if (deletePrefs)
        {
            PlayerPrefs.DeleteAll();
        }
        // The anim_played check ignores presses made while a transition from the previous press is
        // still running.
        if (Input.GetKeyDown(KeyCode.Escape) && anim_played)
        {
            // The flip happens first. Each branch below that only closes an overlay undoes it, so
            // the quit-dialogue path is reached only after the main-menu branch has opened that
            // dialogue.
            isEscape = !isEscape;
            anim_played = false;

            if (isEscape == true)
            {
                // From the bare main menu, this reverses the menu clip and then, 1 s later,
                // play_click_anim_active swaps in the quit dialogue. isEscape stays true, so the
                // next press flips it to false and reaches play_quit.
                if (menu.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
                {
                    ad_life_dialogue.SetActive(false);
                    inapp_cash_dialogue.SetActive(false);
                    // Reverse playback: speed -1 with time set to the clip length makes the clip
                    // run from its last frame back to the first. With time left at 0 it would end
                    // at once.
                    menu_ani["menu_anim"].speed = -1;
                    menu_ani["menu_anim"].time = menu_ani["menu_anim"].length;
                    menu_ani.Play("menu_anim");
                    Invoke("play_click_anim_active", 1.0f);
                    showAdmobBanner();
                    quitshowBanner();
                }

                else if (levelsDialogue.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
                {
                    isEscape = !isEscape;

                    if (video_panel.activeSelf)
                    {
                        close_videoPanel();
                    }

                    else
                    {
                        level_2_menu();
                        ad_life_dialogue.SetActive(false);
                        inapp_cash_dialogue.SetActive(false);
                    }                   
                }
                else if (store_obj.activeInHierarchy && !inapp_cash_dialogue.activeSelf && !ad_life_dialogue.activeSelf && !temploading.activeSelf)
                {
                    isEscape = !isEscape;
                    storeToMenu_anim_play();
                    inapp_cash_dialogue.SetActive(false);
                    ad_life_dialogue.SetActive(false);
                }
                else if (settingDialogue.activeInHierarchy )
                {
                    isEscape = !isEscape;
                    back_2_menu();
                }
                else if (inapp_cash_dialogue.activeSelf)
                {
                    isEscape = !isEscape;
                    inapp_cash_dialogue.SetActive(false);
                }

                else if(temploading.activeSelf)
                {
                    isEscape = !isEscape;
                    temploading.SetActive(false);
                }

                // This is a standalone if rather than an else-if, so it is checked after whichever
                // branch above ran.
                if (ad_life_dialogue.activeSelf)
                {
                    isEscape = !isEscape;
                    ad_life_dialogue.SetActive(false);
                } 


            }

            else
            {
                play_quit();
            }

            // Escape is re-enabled 2 s later, whichever branch ran.
            Invoke("anim_played_set", 2.0f);
        }
    }

    /// <summary>
    /// Runs 1 s after the reversed menu clip starts. It swaps the menu for the quit dialogue and
    /// resets the clip speed to 1, so the next normal Play runs forward.
    /// </summary>
    private void play_click_anim_active()
    {
        quitDialogue.SetActive(true);
        quitshowBanner();
        menu.SetActive(false);
        menu_ani["menu_anim"].speed = 1;
        Invoke("show_aplovinVid", 0.8f);
        AdsManager.Instance.showBanner();
        AdsManager.Instance.showUnityHeyzap();
    }

    /// <summary>
    /// Fires 0.8 s after the quit dialogue opens and shows the banner only while "AdStatus" is
    /// "true".
    /// </summary>
    private void show_aplovinVid()
    {
        if (PlayerPrefs.GetString("AdStatus") == "true")
        {
            AdsManager.Instance.showBanner();
        }
    }


    private void anim_played_set()
    {
        anim_played = true;
    }

    /// <summary>
    /// Reverse-plays the quit clip from its end, then quit_reverse_anim restores the main menu 1 s
    /// later.
    /// </summary>
    private void play_quit()
    {
        quit_ani["quit_anim"].speed = -1;
        quit_ani["quit_anim"].time = quit_ani["quit_anim"].length;
        quit_ani.Play("quit_anim");
        Invoke("quit_reverse_anim", 1.000f);
    }

    /// <summary>
    /// Resets the quit clip to forward speed after the menu is shown again, so the dialogue's next
    /// opening plays normally.
    /// </summary>
    private void quit_reverse_anim()
    {
        quitDialogue.SetActive(false);
        quithidebanner();
        menu.SetActive(true);
        quit_ani["quit_anim"].speed = 1;
    }

    /// <summary>
    /// Main-menu play button timeline: the menu clip reverses at 0 s, the store opens at 1 s,
    /// temploading shows from 1 s to 3 s, the interstitial hook runs at 1.2 s, the slider appears
    /// at 2.01 s and Escape is re-enabled at 4 s.
    /// </summary>
    public void play()
    {
        click_sound();
        isPlay = true;

        // Escape is blocked for 4 s, which covers the whole temploading window.
        anim_played = false;
        Invoke("anim_played_set", 4.0f);

        static_plane.SetActive(false);
        Store_Manager.instance.plane_price_refresh();
        play_click_anim();
        Invoke("activate_container_Slider", 2.010f);
        Invoke("activate_temploading", 1.000f);
        Invoke("deactivate_temploading", 3.00f);
        Invoke("showAdmobIntestital" , 1.20f);
    }

    private void activate_container_Slider()
    {
        container_Slider.SetActive(true);
    }

    /// <summary>
    /// Schedules delay_play 1 s out, then starts the menu clip in reverse from its end so the store
    /// swap lands after the closing animation.
    /// </summary>
    private void play_click_anim()
    {
        Invoke("delay_play", 1.000f);
        menu_ani["menu_anim"].speed = -1;
        menu_ani["menu_anim"].time = menu_ani["menu_anim"].length;
        menu_ani.Play("menu_anim");
    }

    /// <summary>
    /// Resets the menu clip to forward speed so the menu's next opening plays normally.
    /// </summary>
    void delay_play()
    {
        menu.SetActive(false);
        store_obj.SetActive(true);
        menu_ani["menu_anim"].speed = 1;
    }

    /// <summary>
    /// Jumps from the store to level select without an animation. It hides the banner and asks
    /// Store_Manager to show the plane accessories.
    /// </summary>
    public void select_level_dialogue()
    {
        click_sound();


        store_obj.SetActive(false);
        levelsDialogue.SetActive(true);
        Store_Manager.instance.active_plane_acessaries();
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Opens the developer's store listing in the system browser.
    /// </summary>
    public void more()//moreGames-> MoreButton
    {
        print("clicked");

        click_sound();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    
    /// <summary>
    /// Shares the game's store link through SocialNetworks.ShareURL.
    /// </summary>
    public void share()//shareButton
    {
        click_sound();
        SocialNetworks.ShareURL("Airplane Flying simulator", "https://play.google.com/store/apps/details?id=com.example.flightgame");
    }
    public void fbShare()//Facebook
    {
        click_sound();
    }

    public void link_modrenGalaxy()
    {
        click_sound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.galaxygame");
    }
    public void link_VrXracer()
    {
        click_sound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racergame");
    }


    /// <summary>
    /// Settings opens without an animation. Closing it reverse-plays "setting_anim 1" through
    /// back_2_menu.
    /// </summary>
    public void setting()
    {
        click_sound();
        menu.SetActive(false);
        settingDialogue.SetActive(true);
        showAdmobBanner();
    }

    /// <summary>
    /// Uses the same reversed menu animation as play() but without temploading or the interstitial
    /// hook. It swaps the menu background for the store background and blocks Escape for 2 s.
    /// </summary>
    public void store_View()//storeButton
    {
        click_sound();
        isPlay = true;
        anim_played = false;
        Invoke("anim_played_set", 2.000f);
        play_click_anim();
        bg_Store_Sprite.SetActive(true);
        bg_Menu_Sprite.SetActive(false);
        Store_Manager.instance.plane_price_refresh();
        Invoke("activate_container_Slider", 2.010f);


    }



    /// <summary>
    /// Resetting isEscape to false makes the next Escape from the menu a "step back" press again.
    /// The closing uses the settings clip through back_2_menu.
    /// </summary>
    public void backToMenu()//backButton
    {
        click_sound();
        isEscape = false;
        back_2_menu();
        static_plane.SetActive(true);
        isPlay = false;
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Reverse-plays "setting_anim 1", then back_2_menu_anim shows the menu 1 s later.
    /// </summary>
    void back_2_menu()
    {
        setting_ani["setting_anim 1"].speed = -1;
        setting_ani["setting_anim 1"].time = setting_ani["setting_anim 1"].length;
        setting_ani.Play("setting_anim 1");
        Invoke("back_2_menu_anim", 1.0f);
        AdsManager.Instance.hideBanner();

    }

    /// <summary>
    /// Hides both levelsDialogue and settingDialogue, so the same ending serves whichever one was
    /// open.
    /// </summary>
    void back_2_menu_anim()
    {
        menu.SetActive(true);
        levelsDialogue.SetActive(false);
        settingDialogue.SetActive(false);
        setting_ani["setting_anim 1"].speed = 1;
    }


    /// <summary>
    /// Reverse-plays the level clip, after which level_2_menu_activation shows store_obj. It also
    /// restores static_plane and clears isPlay.
    /// </summary>
    public void levelToMenu()//level_backButton
    {
        click_sound();
        isEscape = false;
        level_2_menu();
        static_plane.SetActive(true);
        isPlay = false;
        AdsManager.Instance.hideBanner();
    }

    void level_2_menu()
    {
        level_ani["levels_anim"].speed = -1;
        level_ani["levels_anim"].time = level_ani["levels_anim"].length;
        level_ani.Play("levels_anim");
        Invoke("level_2_menu_activation", 1.0f);
    }
    
    /// <summary>
    /// Swaps level select for the store and resets the level clip to forward speed.
    /// </summary>
    void level_2_menu_activation()
    {
        levelsDialogue.SetActive(false);
        store_obj.SetActive(true);
        level_ani["levels_anim"].speed = 1;
    }


    /// <summary>
    /// The full return from the store: background sprites swap back, the static plane reappears,
    /// Store_Manager.enable_plane_OnBack runs and isPlay is cleared.
    /// </summary>
    public void storeToMenu()//storeBackButton
    {
        click_sound();
        storeToMenu_anim_play();
        bg_Store_Sprite.SetActive(false);
        bg_Menu_Sprite.SetActive(true);
        static_plane.SetActive(true);
        Store_Manager.instance.enable_plane_OnBack();
        isPlay = false;
        AdsManager.Instance.hideBanner();
    }

    /// <summary>
    /// Invoke is scheduled before Play, and both start in the same frame, so store_2_menu runs 1 s
    /// into the reversed store clip.
    /// </summary>
    void storeToMenu_anim_play()
    {
        Invoke("store_2_menu", 1.0f);
        store_ani["store_anim"].speed = -1;
        store_ani["store_anim"].time = store_ani["store_anim"].length;
        store_ani.Play("store_anim");
    }

    void store_2_menu()
    {
        store_obj.SetActive(false);
        menu.SetActive(true);
        store_ani["store_anim"].speed = 1;
    }

    /// <summary>
    /// Clearing isEscape matches the state after the quit dialogue closes, so the next Escape from
    /// the menu opens it again.
    /// </summary>
    public void noButton()//NO
    {
        click_sound();
        isEscape = false;
        play_quit();


    }

    public void yesButton()//YES
    {
        click_sound();
        // Application.Quit has no effect in the Unity editor and closes the player on device
        // builds.
        Application.Quit();
    }

    public void startLevel()
    {
        // Looks up the object by name on every call. GameObject.Find returns only active objects,
        // so "SliderMgr" must be active. Slider index 1 is used here, and the level methods use 2
        // to 7.
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(1);
    }


    /// <summary>
    /// Only swaps the icons. Persisting the setting happens in MenuSound_click.
    /// </summary>
    public void sound()
    {
        isSound = !isSound;
        if (isSound)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
    }

    public void music()
    {
        isMusic = !isMusic;
        if (isMusic)
        {
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }

    }
    //-----------------ToggleSetting--------------
    public void MenuSound_click(bool status)
    {
        // The icons follow status directly: true shows soundOn.
        soundOff.SetActive(!status);
        soundOn.SetActive(status);
        // The field is first set to the opposite code (0 when status is true) and then replaced by
        // whatever ToggleSaveSoundEffectsSettings returns, so the stored value depends on that
        // call. Start reads 1 as on.
        if (status)
        {
            MyAudioSettings.soundEffects = 0;
            MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();

        }
        else
        {
            MyAudioSettings.soundEffects = 1;
            MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();
        }
        // PlaySound re-checks the plane and fly sounds against the new setting.
        PlaySound.instance.PlaneSoundCheck();
        PlaySound.instance.flySoundCheck();
    }

    /// <summary>
    /// Mirrors MenuSound_click for background music: the icons follow status, the pre-set code is 0
    /// for true, and BgMusicCheck re-applies it afterwards.
    /// </summary>
    public void MenuMusic_click(bool status)
    {
        musicOff.SetActive(!status);
        musicOn.SetActive(status);
        if (status)
        {
            MyAudioSettings.background = 0;
            MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
        }
        else
        {
            MyAudioSettings.background = 1;
            MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
        }
        PlaySound.instance.BgMusicCheck();
    }
    //-----------------ToggleSetting--------------
    //--------------------------Level Selection Screen------------------------

    public void level1_Button()
    {
        // Level 1 has no locked branch, because level_unlocked is at least 1 from the Awake
        // default.
        level_number = 1;

        level_Number_Text.text = level_number + String.Empty;

        // The button states and price text are refreshed before the typing restarts.
        level_selection_pannel();

        obj_text = all_objective_text;

        // StopAllCoroutines cancels an unfinished typing run so two never append to the labels at
        // once. It stops every coroutine on this behaviour, not only print_text.
        StopAllCoroutines();
        StartCoroutine(print_text());

        if (level_unlocked >= 1)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }
        click_sound();

        // A "LvlN" flag of 1 is saved to prefs on every tap of that level's button.
        PlayerPrefs.SetInt("Lvl1", 1);
        PlayerPrefs.Save();

    }

    public void level2_Button()
    {
        // Each tap on level 2 shows the locked-levels overlay. level3_Button hides it again when
        // level 3 is unlocked.
        locked_levels.SetActive(true);

        level_number = 2;

        level_Number_Text.text = level_number + String.Empty;

        level_selection_pannel();

        obj_text = all_objective_text;


        StopAllCoroutines();
        StartCoroutine(print_text());

        
        if (level_unlocked >= 2)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
            
        }

        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);

            // The video offer appears only one step short. With level_unlocked 1, tapping level 2
            // opens it, while tapping level 4 just shows start_disable.
            if (level_unlocked == 1)
            {
                video_panel.SetActive(true);
            }
            
        }
        click_sound();
        PlayerPrefs.SetInt("Lvl2", 1);
        PlayerPrefs.Save();

    }

    public void level3_Button()
    {
        level_number = 3;
        level_Number_Text.text = level_number + String.Empty;
        level_selection_pannel();

        obj_text = all_objective_text;


        StopAllCoroutines();
        StartCoroutine(print_text());

        
        if (level_unlocked >= 3)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
            // Level 3 is the only button that hides the locked-levels overlay, and only when it is
            // unlocked.
            locked_levels.SetActive(false);
        }

        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);

            // With level_unlocked 2, tapping level 3 offers the video. Any lower value only
            // disables the start button.
            if (level_unlocked == 2)
            {
                video_panel.SetActive(true);
            }
            
      
        }
        click_sound();
        PlayerPrefs.SetInt("Lvl3", 1);
        PlayerPrefs.Save();

    }

    public void level4_Button()
    {
        level_number = 4;
        level_Number_Text.text = level_number + String.Empty;
        level_selection_pannel();

        obj_text = all_objective_text;

        StopAllCoroutines();
        StartCoroutine(print_text());


        if (level_unlocked >= 4)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }

        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);

            // Same rule as the buttons above: level_unlocked 3 offers the video for level 4.
            if (level_unlocked == 3)
            {
                video_panel.SetActive(true);
            }
        }
        click_sound();
        PlayerPrefs.SetInt("Lvl4", 1);
        PlayerPrefs.Save();

    }

    public void level5_Button()
    {
        level_number = 5;
        level_Number_Text.text = level_number + String.Empty;
        level_selection_pannel();

        obj_text = all_objective_text;


        StopAllCoroutines();
        StartCoroutine(print_text());


        if (level_unlocked >= 5)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }

        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);

            // level_unlocked 4 offers the video for level 5.
            if (level_unlocked == 4)
            {
                video_panel.SetActive(true);
            }
        }
        click_sound();
        PlayerPrefs.SetInt("Lvl5", 1);
        PlayerPrefs.Save();

    }

    public void level6_Button()
    {
        level_number = 6;
        level_Number_Text.text = level_number + String.Empty;
        level_selection_pannel();

        obj_text = all_objective_text;

        StopAllCoroutines();
        StartCoroutine(print_text());


        if (level_unlocked >= 6)
        {
            start.SetActive(true);
            start_disable.SetActive(false);
        }

        else
        {
            start.SetActive(false);
            start_disable.SetActive(true);

            // level_unlocked 5 offers the video for level 6. Because 6 is the highest unlock, this
            // is the last step.
            if (level_unlocked == 5)
            {
                video_panel.SetActive(true);
            }
        }
        click_sound();
        PlayerPrefs.SetInt("Lvl6", 1);
        PlayerPrefs.Save();

    }


    /// <summary>
    /// Clears every mission label, enables only the selected level's label, then appends one letter
    /// per step. Each step waits one frame and then letterPause seconds.
    /// </summary>
    IEnumerator print_text()
    {
        foreach (Text text in mission)
        {
            text.text = string.Empty;
        }

        // The cases differ only in the index, which is level_number - 1. A level_number outside 1
        // to 6 matches no case and leaves every label empty.
        switch (level_number)
        {

            case 1:
                mission[0].gameObject.SetActive(true);
                mission[0].enabled = true;
                // disable_text runs after the chosen label is enabled and turns off each other
                // Text component.
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    // The loop keeps advancing while level select is hidden, so letters passed
                    // during that time are skipped rather than delayed. With letterPause 0.2, a
                    // panel hidden for 1 s loses about five letters.
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[0].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);

                }
                break;

            case 2:
                mission[1].gameObject.SetActive(true);
                mission[1].enabled = true;
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[1].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);
                }
                break;

            case 3:
                mission[2].gameObject.SetActive(true);
                mission[2].enabled = true;
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[2].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);
                }
                break;

            case 4:
                mission[3].gameObject.SetActive(true);
                mission[3].enabled = true;
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[3].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);
                }
                break;

            case 5:
                mission[4].gameObject.SetActive(true);
                mission[4].enabled = true;
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[4].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);
                }
                break;

            case 6:
                mission[5].gameObject.SetActive(true);
                mission[5].enabled = true;
                disable_text();
                foreach (char letter in obj_text[level_number - 1].ToCharArray())
                {
                    if (levelsDialogue.activeInHierarchy)
                    {
                        mission[5].text += letter;
                    }
                    yield return 0;
                    yield return new WaitForSeconds(letterPause);
                }
                break;
        }

    }

    /// <summary>
    /// Compares by reference against mission[level_number - 1]. It disables only the Text
    /// components and leaves their GameObjects active.
    /// </summary>
    void disable_text()
    {

        foreach (Text text in mission)
        {
            if (text != mission[level_number - 1])
            {
                text.enabled = false;
            }
        }
    }

    /// <summary>
    /// Shows one highlighted button and five disabled ones for the selected level. A price appears
    /// only when level_number equals level_played + 1: 10000 for levels 1 and 2, then 20000, 30000,
    /// 40000 and 50000 for levels 3 to 6, matching the thresholds in load_level.
    /// </summary>
    void level_selection_pannel()
    {

        switch (level_number)
        {
            case 1:
                levels_buttons[0].SetActive(true);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(false);
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(false);

                levels_disable_buttons[0].SetActive(false);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(true);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(true);

                plane_images[0].SetActive(true);
                plane_images[1].SetActive(false);
                plane_images[2].SetActive(false);

                // For example, level_played 0 prices level 1 and clears the text for the other
                // levels.
                if(level_played == 0)
                {
                    missions_Text.text = "Level Price : 10000";
                }

                else
                {
                    missions_Text.text = string.Empty;
                }

                break;

            case 2:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(true);
                levels_buttons[2].SetActive(false);
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(false);

                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(false);
                levels_disable_buttons[2].SetActive(true);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(true);

                if (level_played == 1)
                {
                    missions_Text.text = "Level Price : 10000";
                }
                else
                {
                    missions_Text.text = string.Empty;
                }

                break;

            case 3:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(true);
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(false);

                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(false);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(true);

                // With level_played 2, level 3 shows "Level Price : 20000". level_played 1 would
                // price level 2 instead.
                if (level_played == 2)
                {
                    missions_Text.text = "Level Price : 20000";
                }
                else
                {
                    missions_Text.text = string.Empty;
                }

                break;

            case 4:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(false);
                levels_buttons[3].SetActive(true);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(false);

                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(true);
                levels_disable_buttons[3].SetActive(false);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(true);

                if (level_played == 3)
                {
                    missions_Text.text = "Level Price : 30000";
                }
                else
                {
                    missions_Text.text = string.Empty;
                }

                break;

            case 5:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(false);
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(true);
                levels_buttons[5].SetActive(false);

                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(true);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(false);
                levels_disable_buttons[5].SetActive(true);

                if (level_played == 4)
                {
                    missions_Text.text = "Level Price : 40000";
                }
                else
                {
                    missions_Text.text = string.Empty;
                }

                break;

            case 6:
                levels_buttons[0].SetActive(false);
                levels_buttons[1].SetActive(false);
                levels_buttons[2].SetActive(false);
                levels_buttons[3].SetActive(false);
                levels_buttons[4].SetActive(false);
                levels_buttons[5].SetActive(true);


                levels_disable_buttons[0].SetActive(true);
                levels_disable_buttons[1].SetActive(true);
                levels_disable_buttons[2].SetActive(true);
                levels_disable_buttons[3].SetActive(true);
                levels_disable_buttons[4].SetActive(true);
                levels_disable_buttons[5].SetActive(false);

                if (level_played == 5)
                {
                    missions_Text.text = "Level Price : 50000";
                }
                else
                {
                    missions_Text.text = string.Empty;
                }

                break;
        }
    }

    /// <summary>
    /// For the next level to play (level_played + 1), the "health_Index" pref must reach that
    /// level's price, or ad_life_dialogue opens instead. Any other level skips the check. A passed
    /// check shows the loading panel and calls levelN 2 s later.
    /// </summary>
    public void load_level()//levelStartButton
    {
        switch (level_number)
        {
            case 1:

                if (level_played == 0)
                {
                    // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install fails
                    // this check until health_Index is saved.
                    if (PlayerPrefs.GetInt("health_Index") >= 10000)
                    {
                        activate_loading();
                        Invoke("level1", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level1", 2.000f);
                }
                        
                break;

            case 2:

                if (level_played == 1)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 10000)
                    {
                        activate_loading();
                        Invoke("level2", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level2", 2.000f);
                }

                break;

            case 3:

                if (level_played == 2)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 20000)
                    {
                        activate_loading();
                        Invoke("level3", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level3", 2.000f);
                }

                break;

            case 4:

                if (level_played == 3)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 30000)
                    {
                        activate_loading();
                        Invoke("level4", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level4", 2.000f);
                }

                break;

            case 5:

                if (level_played == 4)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 40000)
                    {
                        activate_loading();
                        Invoke("level5", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level5", 2.000f);
                }

                break;

            case 6:

                if (level_played == 5)
                {
                    if (PlayerPrefs.GetInt("health_Index") >= 50000)
                    {
                        activate_loading();
                        Invoke("level6", 2.000f);
                    }

                    else
                    {
                        ad_life_dialogue.SetActive(true);
                    }
                }

                else
                {
                    activate_loading();
                    Invoke("level6", 2.000f);
                }

                break;
        }
        // The click sound plays in every branch, including the one that opens ad_life_dialogue.
        click_sound();
    }

    /// <summary>
    /// Shows the loading panel and requests an interstitial during the 2 s wait before the level
    /// slider is enabled.
    /// </summary>
    void activate_loading()
    {
        loading.SetActive(true);
        AdsManager.Instance.ShowInterstitail();
    }

    void activate_temploading()
    {
        temploading.SetActive(true);
    }

    void deactivate_temploading()
    {
        temploading.SetActive(false);
    }

    /// <summary>
    /// Level n maps to slider index n + 1 here, so level 1 uses 2 and level 6 uses 7.
    /// </summary>
    public void level1()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(2);
    }

    public void level2()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(3);
    }

    public void level3()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(4);
    }

    public void level4()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(5);
    }

    public void level5()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(6);
    }

    public void level6()
    {
        GameObject.Find("SliderMgr").GetComponent<sliderMgr>().enableSlider(7);
    }

    /// <summary>
    /// The flag is set before the rewarded request, so it is already true whenever the ad result is
    /// handled.
    /// </summary>
    public void watch_video()
    {
        is_videoForlevel = true;

        AdsManager.Instance.showRewardedUnity();
    }

    /// <summary>
    /// Clears the flag along with hiding the panel, so a later rewarded ad is not counted as being
    /// for a level.
    /// </summary>
    public void close_videoPanel()
    {
        is_videoForlevel = false;
        video_panel.SetActive(false);
    }

    /// <summary>
    /// Every button handler here plays its click through the shared PlaySound.instance.
    /// </summary>
    void click_sound()
    {
        PlaySound.instance.PlayButtonSound();
    }

    /// <summary>
    /// Shows the mediation placement and then the banner. Neither call checks "AdStatus".
    /// </summary>
    void quitshowBanner()
    {
        AdsManager.Instance.showHeyzapUnity();
        AdsManager.Instance.showBanner();
    }

    void quithidebanner()
    {
        AdsManager.Instance.hideBanner();
    }

    public void removeads()
    {
    }
}
