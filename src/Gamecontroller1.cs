/*
 * Runs one level of a ten-level mode, chosen by the static Levels.Level_counter. Awake places the
 * player and car at that level's spawn points, activates the level's root object, and sets how
 * many enemies it has and how many civilians must survive. Start resets static and per-scene
 * flags, unlocks bought weapons from PlayerPrefs and applies the music and sound settings. Every
 * frame Update calls GameFail, which counts Enemy- and Civilian-tagged objects and shows the
 * pause, failed or cleared panel. GameFail sets Time.timeScale to 0 when play stops and, on
 * completion, saves the level flag and 400 cash once. The other public methods resume, reload or
 * leave the scene, cycle cameras, open external pages and play a click through Play_Sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Gamecontroller1 : MonoBehaviour {
    /// <summary>
    /// Static, so it keeps its value across scene loads and can be set from outside the class.
    /// Start clears it. GameFail fails the level while it is true and no end panel has been shown.
    /// </summary>
    public static bool lvlfailled = false;

    public GameObject lv1, lv2, lv3, lv4, lv5,lv6,lv7,lv8,lv9,lv10,player2,playercar,replay_txt,next_btn,next_btn1,playerTag;
    public GameObject Heath, Pusebtn, instruction_panel, text,text1,text2,text3,text4,text5,text6,text7, btn_ok;
    public Image healthbar;
    public Text remaining_enemy;
    public GameObject cleared, paused, failed,Control,FpsUI,rcc_canvas,comp_show_text,camera1, camera2, camera3, camera4, paused_rcc,loading;
    public RadarSystem radarSyatem;

    /// <summary>
    /// Refilled each frame by GameFail from the Enemy and Civilian tags. Their lengths drive the
    /// counter text and the win and fail tests.
    /// </summary>
    GameObject[] enemies,civilian;

    /// <summary>
    /// clear is set by the Complete coroutine and read by GameFail to show the cleared panel.
    /// </summary>
    bool pause, clear, fail;
    /// <summary>
    /// Set per level in Awake and shown as the total in the counter text. It stays 0 if Awake
    /// matched no level.
    /// </summary>
    int totalenemy;

    //CASH VARIABLE
    public Text cash_Display;

    /// <summary>
    /// Working copy of the saved total_Cash, filled from the display text when the completion
    /// reward is paid.
    /// </summary>
    public static int cashCounter;
    int counter,pasuecounter,lvl_enemy_show;

    //ACTION BUTTON AUSIO
    public AudioClip click;

    /// <summary>
    /// The scene object named Click, looked up in Start and used by Play_Sound.
    /// </summary>
    GameObject audioSource;

    /// <summary>
    /// True until the level-complete ads have been shown once.
    /// </summary>
    bool ad = true;

    bool onebool,checklvl;
    private Text totalGold2;
    private Text TotalCoin2;
    private Text TotalCash2;
    bool goldCheck;

    /// <summary>
    /// cam is the next camera index for Camera(), from 0 to 3 and starting at 0. civil is the
    /// minimum number of Civilian-tagged objects that must remain, set per level in Awake.
    /// </summary>
    int cam,civil;

    /// <summary>
    /// Set when either end panel is shown. It stops the completion test and the clear branch from
    /// running again and disables the lvlfailled part of the fail test.
    /// </summary>
    bool levelEnded;

    /// <summary>
    /// Static flag read every frame by GameFail: true keeps player2 inactive and false keeps it
    /// active. Start resets it to false.
    /// </summary>
    public static bool check;

    public GameObject M4, ShootGun, M5, Ak47,Sniper;

    WeaponBehavior M4Weapon, ShootGunWeapon, M5Weapon, Ak47Weapon, SniperWeapon;

    /// <summary>
    /// One-shot guards: completeBool stops the 400 cash reward and the level flag repeating each
    /// frame, failBool stops the fail ads repeating.
    /// </summary>
    private bool completeBool, failBool;

    /// <summary>
    /// Holds this frame's Pause button-down state, which GameFail overwrites on every call.
    /// </summary>
    [HideInInspector]
    public bool pausePress = false;

    /// <summary>
    /// Started or stopped in Start from the sound and music settings.
    /// </summary>
    public AudioSource Sound, Music;

    /// <summary>
    /// Assigned in Start rather than Awake, so Instance reads null until this object's Start has
    /// run.
    /// </summary>
    private static Gamecontroller1 instance;
    public static Gamecontroller1 Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Each branch moves playerTag, and in most levels playercar, to fixed spawn coordinates,
    /// activates that level's root object, sets totalenemy and civil, opens the instruction panel
    /// with one hint text and starts Btn. The player's rotation keeps this controller's own X and Z
    /// Euler angles and replaces only Y. Level 8 does not move playercar. Levels 1 and 7 share
    /// text5, and levels 9 and 10 share text6. For a counter outside 1 to 10 no branch runs, so
    /// totalenemy and civil stay 0 and no level object is activated.
    /// </summary>
    private void Awake()
    {
        player2 = GameObject.FindGameObjectWithTag("Player");
        if (Levels.Level_counter == 1)
        {
            playerTag.transform.position = new Vector3(-415.54f, 32.78f, 180.84f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position = new Vector3(-298.01f, 33.10f, 139.81f);
            playercar.transform.rotation=Quaternion.Euler(0,90,0);
            lv1.SetActive(true);
            totalenemy = 1;
            civil = 1;
            instruction_panel.SetActive(true);
            text5.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 2)
        {
            playerTag.transform.position =new Vector3(-811.8f, 23.1f, 220.46f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = -90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position=new Vector3(-816.31f, 23.48f, 221.06f);
            playercar.transform.rotation = Quaternion.Euler(0, 180, 0);
            lv2.SetActive(true);
            totalenemy = 1;
            civil = 1;
            instruction_panel.SetActive(true);
            text4.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 3)
        {
            playerTag.transform.position=new Vector3(-730.35f, 23.18f, 280.7f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position=new Vector3(-727.87f, 23.32f, 270.4f);
            playercar.transform.rotation = Quaternion.Euler(0, 90, 0);
            lv3.SetActive(true);
            totalenemy = 2;
            civil = 1;
            instruction_panel.SetActive(true);
           text.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 4)
        {
            playerTag.transform.position = new Vector3(-744.65f, 23.18f, -31.59f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = -90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position=new Vector3(-762.72f, 23.32f, -25.99f);
            playercar.transform.rotation = Quaternion.Euler(0, -90, 0);
            lv4.SetActive(true);
            totalenemy = 3;
            civil = 1;
            instruction_panel.SetActive(true);
            text1.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 5)
        {
            playerTag.transform.position=new Vector3(-178.97f, 33.018f, -112.76f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position = new Vector3(-159.46f, 33.20f, -104.31f);
            playercar.transform.rotation = Quaternion.Euler(0, 0, 0);
            lv5.SetActive(true);
            totalenemy = 4;
            civil = 1;
            instruction_panel.SetActive(true);
            text2.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 6)
        {
            playerTag.transform.position = new Vector3(-346.44f, 33f, 21.92f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position = new Vector3(-321.87f, 33.13f, 24.67f);
            playercar.transform.rotation = Quaternion.Euler(0, 0, 0);
            lv6.SetActive(true);
            totalenemy = 5;
            civil = 1;
            instruction_panel.SetActive(true);
            text3.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 7)
        {
            playerTag.transform.position = new Vector3(-837.201f, 23.188f, -3.927f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position = new Vector3(-829.63f, 23.32f, -3.17f);
            playercar.transform.rotation = Quaternion.Euler(0, 0, 0);
            lv7.SetActive(true);
            totalenemy = 7;
            civil = 1;
            instruction_panel.SetActive(true);
            text5.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 8)
        {
            playerTag.transform.position =new Vector3(-634.85f, 23.081f, -182.7f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            lv8.SetActive(true);
            totalenemy = 5;
            civil = 1;
            instruction_panel.SetActive(true);
            text7.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 9)
        {
            playerTag.transform.position=new Vector3(-206.77f, 32.968f, -43.26f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 120;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position=new Vector3(-194.84f,33.170f, -49.08f);
            playercar.transform.rotation = Quaternion.Euler(0, 40, 0);
            lv9.SetActive(true);
            totalenemy = 7;
            // Level 9 is the only level that needs two civilians alive, so losing either one fails
            // it.
            civil = 2;
            instruction_panel.SetActive(true);
            text6.SetActive(true);
            StartCoroutine(Btn());
        }
        if (Levels.Level_counter == 10)
        {
            playerTag.transform.position=new Vector3(-333.8f, 32.968f, -303.1f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(rot);
            playercar.transform.position=new Vector3(-332.11f, 33.170f, -325.59f);
            playercar.transform.rotation = Quaternion.Euler(0, 90, 0);
            lv10.SetActive(true);
            totalenemy = 7;
            civil = 1;
            instruction_panel.SetActive(true);
            text6.SetActive(true);
            StartCoroutine(Btn());
        }
        
    }

    // Use this for initialization
    void Start () {
        // Statics keep their values across the scene reloads done by restart and next, so every
        // static and per-scene flag is reset here. Otherwise a fail or check flag from the
        // previous run would carry into the new one.
        instance = this;
        // The pause and end panels leave timeScale at 0, and timeScale survives scene loads, so it
        // is restored here.
        Time.timeScale = 1;
        audioSource = GameObject.Find("Click");
        // The display text mirrors the saved total_Cash. GameFail rereads it every frame and
        // parses it back when paying the reward.
        cash_Display.text = "" + PlayerPrefs.GetInt("total_Cash");
        check = false;
        goldCheck = false;
        onebool = false;
        levelEnded = false;
        onebool = false;
        checklvl = false;
        lvlfailled = false;

        pause = false;
        clear = false;
        fail = false;
        completeBool = false;
        Time.timeScale = 1;
        // The four purchasable weapons start locked, and each is then unlocked when its
        // PlayerPrefs key equals 1. M4 is not touched here.
        ShootGunWeapon = ShootGun.GetComponent<WeaponBehavior>();
        M5Weapon = M5.GetComponent<WeaponBehavior>();
        Ak47Weapon = Ak47.GetComponent<WeaponBehavior>();
        SniperWeapon = Sniper.GetComponent<WeaponBehavior>();
        ShootGunWeapon.haveWeapon = false;
        M5Weapon.haveWeapon = false;
        Ak47Weapon.haveWeapon = false;
        SniperWeapon.haveWeapon = false;

        if (PlayerPrefs.GetInt("shotgun") == 1)
        {
            ShootGunWeapon = ShootGun.GetComponent<WeaponBehavior>();
            ShootGunWeapon.haveWeapon = true;
        }

        if (PlayerPrefs.GetInt("m5") == 1)
        {
            M5Weapon = M5.GetComponent<WeaponBehavior>();
            M5Weapon.haveWeapon = true;
        }

        if (PlayerPrefs.GetInt("ak47") == 1)
        {
            Ak47Weapon = Ak47.GetComponent<WeaponBehavior>();
            Ak47Weapon.haveWeapon = true;
        }

        if (PlayerPrefs.GetInt("sniper") == 1)
        {
            SniperWeapon = Sniper.GetComponent<WeaponBehavior>();
            SniperWeapon.haveWeapon = true;
            player2 = GameObject.FindGameObjectWithTag("Player");
          
        }

        // The music and sound keys default to 1 when absent, so both start on first run. Any value
        // other than 0 or 1 neither stops nor starts them.
        if (PlayerPrefs.GetInt("music", 1) == 0)
        {
            Music.Stop();
        }

        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            Music.Play();
        }

        if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            Sound.Stop();
        }

        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            Sound.Play();
        }

        // Each ads call in this class is skipped when AdsManager.Instance is null or destroyed,
        // except in restart.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        }

        

        
    }

    // Update is called once per frame
    void Update () {

        // All per-frame logic, including the win and fail tests, runs in GameFail.
        GameFail();
    }
    
    /// <summary>
    /// Polls the scene once per frame. It refreshes the cash and enemy texts, handles the Pause
    /// button and sets player2's active state from check. It then runs the fail test, the
    /// clear-panel test and the completion test, in that order. Update still runs at timeScale 0,
    /// so this keeps running while the pause or end panels are up.
    /// </summary>
    public void GameFail()
    {
        cash_Display.text = "" + PlayerPrefs.GetInt("total_Cash");
        // GetButtonDown is true only on the frame the button goes down, so Paused runs once per
        // press.
        pausePress = ControlFreak2.CF2Input.GetButtonDown("Pause");

        civilian = GameObject.FindGameObjectsWithTag("Civilian");
        enemies = GameObject.FindGameObjectsWithTag("Enemy");

        // Shows remaining over total: 3 Enemy-tagged objects left of 5 gives "3  / 5".
        remaining_enemy.text = enemies.Length + "  / " + totalenemy.ToString();

        // Number of enemies removed so far: with totalenemy 5 and 3 left, this is 2.
        lvl_enemy_show = totalenemy - enemies.Length;

        if (pausePress == true)
        {
            Paused();
            pausePress = false;

        }

        // player2's active state is set from the static check flag on every call. Any SetActive
        // made on player2 elsewhere therefore lasts only until this point.
        if (check == false)
        {
            player2.SetActive(true);
        }
        if (check == true)
        {
            player2.SetActive(false);
            
            
           
        }

        // Only the lvlfailled part is ignored once levelEnded is set; the other three parts still
        // apply. box_fail and onwater.fail are cleared below, so each acts as a one-shot signal,
        // but the civilian test is rechecked every frame. Example: in level 9 civil is 2, so once
        // one of the two Civilian-tagged objects is gone, 1 < 2 fails the level.
        if ((lvlfailled == true && levelEnded == false)|| Box.box_fail == true || civilian.Length <civil ||onwater.fail==true)
        {
            FpsUI.SetActive(false);
            
            failed.SetActive(true);
            cleared.SetActive(false);
            paused.SetActive(false);

            radarSyatem.enabled = false;
            Control.SetActive(false);
            Heath.SetActive(false);
            Pusebtn.SetActive(false);
            rcc_canvas.SetActive(false);
            Box.box_fail = false;
            onwater.fail = false;
            levelEnded = true;

            // failBool makes the fail ads and banners show once per scene, even if this branch
            // runs on later frames.
            if (failBool==false)
            {
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
                    AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
                    AdsManager.Instance.ShowAdmobSmallBannerTopRight();
                }
                failBool = true;
            }

            
            // A timeScale of 0 freezes scaled time, so a pending Complete coroutine's
            // WaitForSeconds never finishes while the failed panel is up.
            Time.timeScale = 0;
        }



        // Runs on the first call after Complete sets clear. levelEnded then stops it from
        // repeating.
        if (clear == true && levelEnded == false)
        {
           
            checklvl = true;
            FpsUI.SetActive(false);
            cleared.SetActive(true);
            failed.SetActive(false);
            paused.SetActive(false);


             radarSyatem.enabled = false;
            Control.SetActive(false);
            Heath.SetActive(false);
            Pusebtn.SetActive(false);
            rcc_canvas.SetActive(false);

            // The park-point flags are cleared so the completion test below stops being met by
            // parking.
            Park_Point1.count = false;
            Park_Point.count = false;
            Park_Point3.count = false;
            levelEnded = true;

            if (ad)
            {
                if (AdsManager.Instance)
                {
                    AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
                    AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
                    AdsManager.Instance.ShowAdmobSmallBannerTopRight();
                }
                ad = false;
            }
            // Stops play behind the cleared panel. next and restart reload this scene, whose Start
            // restores timeScale to 1, and home resets it itself.
            Time.timeScale = 0;
        }

        // && binds tighter than ||: the level completes when no enemies remain with health above
        // zero, or when any park point reports arrival, unless an end panel has latched. While
        // this holds, a new Complete coroutine starts every frame; they all just set clear.
        if ((enemies.Length <= 0 && healthbar.fillAmount > 0 || Park_Point.count == true || Park_Point1.count == true || Park_Point3.count == true) && levelEnded == false)
        {
            // Complete waits 2 s of scaled time before setting clear, so the cleared panel appears
            // about two seconds after this condition is first met. The level flag and reward below
            // are written at once.
            StartCoroutine(Complete());

            // Level 10 is the last level, so both next buttons are hidden.
            if (Levels.Level_counter == 10)
            {
                next_btn.SetActive(false);
                next_btn1.SetActive(false);
            }


            // Saves the current level as done under "lv" plus its number, for example lv3 for
            // level 3, then pays 400 cash, once per scene.
            if (completeBool==false)
            {
                if (Levels.Level_counter == 1)
                {
                    PlayerPrefs.SetInt("lv1",1);
                
                }

                if (Levels.Level_counter == 2)
                {
                    PlayerPrefs.SetInt("lv2", 1);
                
                }

                if (Levels.Level_counter == 3)
                {
                    PlayerPrefs.SetInt("lv3", 1);
                
                }

                if (Levels.Level_counter == 4)
                {
                    PlayerPrefs.SetInt("lv4", 1);
                
                }

                if (Levels.Level_counter == 5)
                {
                    PlayerPrefs.SetInt("lv5", 1);
                
                }
                if (Levels.Level_counter == 6)
                {
                    PlayerPrefs.SetInt("lv6", 1);
                
                }

                if (Levels.Level_counter == 7)
                {
                    PlayerPrefs.SetInt("lv7", 1);
                }

                if (Levels.Level_counter == 8)
                {
                    PlayerPrefs.SetInt("lv8", 1);
               
                }

                if (Levels.Level_counter == 9)
                {
                    PlayerPrefs.SetInt("lv9", 1);
                
                }

                if (Levels.Level_counter == 10)
                {
                    PlayerPrefs.SetInt("lv10", 1);

                }

                // The display text was set from total_Cash at the top of this call, so parsing it
                // reads the saved total. For example, 1200 becomes 1600 and is saved back, and the
                // next call shows 1600.
                cashCounter = int.Parse(cash_Display.text);

                cashCounter += 400;
                PlayerPrefs.SetInt("total_Cash", cashCounter);
                completeBool = true;
            }

        }

        
        

    }

    
    
   


    /// <summary>
    /// Moves on by reloading the same scene, whose Awake then sets up the new Level_counter. Past
    /// 10 no scene is loaded, but the counter keeps its incremented value.
    /// </summary>
    public void next()
    {
        Levels.Level_counter++;
        if (Levels.Level_counter <= 10)
        {
            // LoadScene takes effect after the current frame, so the banner hiding and the click
            // sound below still run.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

        }
        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        }
        Play_Sound();

    }

    /// <summary>
    /// Restores timeScale and the HUD objects that Paused hid, except rcc_canvas, which stays
    /// inactive.
    /// </summary>
    public void resume()
    {
        Time.timeScale = 1;
        FpsUI.SetActive(true);
        paused.SetActive(false);
        player2.SetActive(true);

        Control.SetActive(true);
        radarSyatem.enabled = true;
        Heath.SetActive(true);
        Pusebtn.SetActive(true);

        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        }
        Play_Sound();
    }

    /// <summary>
    /// Freezes play with timeScale 0 and swaps the HUD for the pause panel. GameFail calls this on
    /// a Pause button press.
    /// </summary>
    public void Paused()
    {
        FpsUI.SetActive(false);
        pause = false;

        paused.SetActive(true);


        player2.SetActive(false);

        Control.SetActive(false);
        radarSyatem.enabled = false;
        Heath.SetActive(false);
        Pusebtn.SetActive(false);
        rcc_canvas.SetActive(false);
        Play_Sound();

        Time.timeScale = 0;

        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        }


    }


    /// <summary>
    /// Reloads the current scene. The lines after LoadScene still run this frame, and timeScale is
    /// restored by the reloaded controller's Start.
    /// </summary>
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        replay_txt.SetActive(false);
        Play_Sound();

        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();



    }

    public void scene()
    {
        Play_Sound();
        
        // Loads the scene named Scenes without changing timeScale.
        SceneManager.LoadScene("Scenes");
    }

    public void home()
    {
        Play_Sound();
        // timeScale is engine-wide and survives scene loads, so it is reset to 1 here after a
        // pause or end panel has set it to 0.
        SceneManager.LoadScene(0);
        Time.timeScale = 1;

        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        }


    }

    public void rate()
    {
        // Opens an external page through Application.OpenURL, then plays the click; the Add_
        // methods below work the same way.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citygame");
        Play_Sound();
    }


    /// <summary>
    /// Shows comp_show_text after 1 s and sets clear after a further 1 s, both in scaled time, so a
    /// timeScale of 0 holds it. GameFail reads clear on its next call.
    /// </summary>
    IEnumerator Complete()
    {
        yield return new WaitForSeconds(1.0f);

        comp_show_text.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        clear = true;
       
    }

    /// <summary>
    /// Closes the instruction panel. Only the text hint object is deactivated; the other hint
    /// objects keep the state Awake gave them.
    /// </summary>
    public void Ok()
    {
        instruction_panel.SetActive(false);
        text.SetActive(false);
        Play_Sound();

    }

    /// <summary>
    /// Cycles the four cameras: cam 0 shows camera1, 1 shows camera2, 2 shows camera3 and 3 shows
    /// camera4, then cam wraps to 0. Since cam starts at 0, the first press shows camera1 and the
    /// fourth shows camera4.
    /// </summary>
    public void Camera()
    {
        if (cam == 0)
        {
            camera1.SetActive(true);
            camera2.SetActive(false);
            camera3.SetActive(false);
            camera4.SetActive(false);
            cam = 1;
        }
        else if (cam == 1)
        {

            camera1.SetActive(false);
            camera2.SetActive(true);
            camera3.SetActive(false);
            camera4.SetActive(false);
            cam = 2;

        }

        else if (cam == 2)
        {
            camera1.SetActive(false);
            camera2.SetActive(false);
            camera3.SetActive(true);
            camera4.SetActive(false);
            camera4.SetActive(false);
            cam = 3;

        }

        else if (cam == 3)
        {
            camera1.SetActive(false);
            camera2.SetActive(false);
            camera3.SetActive(false);
            camera4.SetActive(true);
            cam = 0;
        }
    }

    /// <summary>
    /// Pauses the vehicle view by hiding rcc_canvas, showing paused_rcc and showing the pause ads.
    /// </summary>
    public void Rcc_Pause()
    {
         rcc_canvas.SetActive(false);
       
        paused_rcc.SetActive(true);

        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
        }
        Play_Sound();

        // A tiny nonzero timeScale rather than 0, so scaled time still creeps forward at about
        // 10000 real seconds per scaled second.
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Undoes Rcc_Pause; only the small top-right banner is hidden here.
    /// </summary>
    public void Resume_Rcc()
    {
        Time.timeScale = 1;

        rcc_canvas.SetActive(true);
        paused_rcc.SetActive(false);


        if (AdsManager.Instance)
        {
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        }
        Play_Sound();
    }


    /// <summary>
    /// Shows the instruction panel's OK button 5 s of scaled time after Awake starts this
    /// coroutine.
    /// </summary>
    IEnumerator Btn()
    {
        yield return new WaitForSeconds(5.0f);

        btn_ok.SetActive(true);

    }
    /// <summary>
    /// Click sounds follow the "sound" setting. Needs an object named "Click" with an
    /// AudioSource in the scene.
    /// </summary>
    public void Play_Sound()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
    }

    public void Add_boat()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boatgame");
        Play_Sound();
    }

    public void Add_Car_Stunt()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntgame");
        Play_Sound();
    }
    public void Add_Construction()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bridgegame");
        Play_Sound();
    }
}
