/*
 * Main menu controller. Start syncs the on/off icons, the music and the sound with the saved
 * "music" and "sound" values, where a missing key counts as 1. It then swaps the left banner for
 * the right one when AdsManager exists. Button handlers move between the main, exit and settings
 * panels, load other scenes, open external links and save new audio settings. Every handler plays
 * the shared click through Play_Sound, which checks the current "sound" value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Main_Menu : MonoBehaviour
{
        public GameObject main_panel;
        public GameObject exit_panel;
        public GameObject sound_panel;

        public GameObject soundOn;
        public GameObject soundOff;

        public GameObject musicOn;
        public GameObject musicOff;


        GameObject audioSource;

        public AudioClip click;


        public AudioSource Sound;
        public AudioSource Music;

        private static Main_Menu instance;

        public static Main_Menu Instance
        {
                get { return instance; }
        }


        //-------------------------------------------------------------------------
        void Start()
        {
                // Set in Start, so Instance stays null until this menu has started.
                instance = this;

                Time.timeScale = 1;

                // Play_Sound depends on this lookup. A missing active "Click" object makes every
                // button's click fail.
                audioSource = GameObject.Find("Click");

                // The saved settings switch the icons and stop or play Music and Sound.
                if (PlayerPrefs.GetInt("music", 1) == 0)
                {
                        musicOn.SetActive(false);
                        musicOff.SetActive(true);
                        Music.Stop();
                }

                if (PlayerPrefs.GetInt("music", 1) == 1)
                {
                        musicOn.SetActive(true);
                        musicOff.SetActive(false);
                        Music.Play();
                }

                if (PlayerPrefs.GetInt("sound", 1) == 0)
                {
                        soundOn.SetActive(false);
                        soundOff.SetActive(true);
                        Sound.Stop();
                }

                if (PlayerPrefs.GetInt("sound", 1) == 1)
                {
                        soundOn.SetActive(true);
                        soundOff.SetActive(false);
                        Sound.Play();

                }

                // The check is false when AdsManager.Instance is null or destroyed, so the menu
                // still works without it.
                if (AdsManager.Instance)
                {
                        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
                        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
                }




        }

        //---------------------------------------------------------------------------------
        public void Play()
        {
                // LoadScene takes effect at the end of the frame, so the click call after it still
                // runs.
                SceneManager.LoadScene("Store");
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void Exit()
        {

                main_panel.SetActive(false);
                exit_panel.SetActive(true);
                if (AdsManager.Instance)
                {
                        // Asks AdsManager for its quit-type ad while the exit confirmation is
                        // shown.
                        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
                }
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void No()
        {
                exit_panel.SetActive(false);
                main_panel.SetActive(true);
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void Yes()
        {
                // Quit is ignored in the editor, so Yes does nothing there except play the click.
                Application.Quit();
                Play_Sound();

        }
        //---------------------------------------------------------------------------------
        public void More()
        {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
                Play_Sound();

        }
        //---------------------------------------------------------------------------------
        public void Rate()
        {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.one");
                Play_Sound();

        }

        //---------------------------------------------------------------------------------
        public void Add()
        {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.three");
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void Map()
        {
                // Loads "Mission Selection" directly, skipping the "Store" scene that Play goes
                // through.
                SceneManager.LoadScene("Mission Selection");
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void Setting()
        {
                sound_panel.SetActive(true);
                main_panel.SetActive(false);
                exit_panel.SetActive(false);
                Play_Sound();
        }
        //---------------------------------------------------------------------------------
        public void Back()
        {
                sound_panel.SetActive(false);
                main_panel.SetActive(true);
                if (AdsManager.Instance)
                {
                        AdsManager.Instance.BackPress1();
                }
                Play_Sound();

        }

        //---------------------------------------------------------------------------------
        public void Rewarded_watch()
        {
                // Called without a null check, so it requires AdsManager.Instance to exist when
                // this button is pressed.
                AdsManager.Instance.Vunglerewarded();
                Play_Sound();

        }
        //---------------------------------------------------------------------------------
        public void Sound_On()
        {
                // Turns sound off. The click plays first, while "sound" is still 1, and saving 0
                // afterwards silences later clicks.
                Play_Sound();
                soundOn.SetActive(false);
                soundOff.SetActive(true);
                PlayerPrefs.SetInt("sound", 0);
                Sound.Stop();
        }
        //---------------------------------------------------------------------------------
        public void Sound_Off()
        {
                // Turns sound back on. Play_Sound runs while "sound" is still 0, so this press
                // makes no click, and only later presses do.
                Play_Sound();
                soundOn.SetActive(true);
                soundOff.SetActive(false);
                Sound.Play();
                PlayerPrefs.SetInt("sound", 1);
        }
        //---------------------------------------------------------------------------------
        public void Music_On()
        {
                // Turns music off and saves 0. The click is unaffected, because Play_Sound checks
                // only "sound".
                Play_Sound();
                musicOn.SetActive(false);
                musicOff.SetActive(true);
                PlayerPrefs.SetInt("music", 0);
                Music.Stop();
        }
        //---------------------------------------------------------------------------------
        public void Music_Off()
        {
                // Turns music on and saves 1, so Start restores it in every scene that reads
                // "music".
                Play_Sound();
                musicOn.SetActive(true);
                musicOff.SetActive(false);
                Music.Play();
                PlayerPrefs.SetInt("music", 1);
        }
        //-----------------------------------------------------------------------------
        public void Play_Sound()
        {
                // Reads the setting on each call, so a change made by Sound_On or Sound_Off
                // applies immediately.
                if (PlayerPrefs.GetInt("sound", 1) == 1)
                {
                        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
                }

        }
        //-----------------------------------------------------------------------------
        public void Store()
        {
                // Loads the "Inapp" scene, where InappStore handles Back.
                SceneManager.LoadScene("Inapp");
                Play_Sound();
        }
        //-----------------------------------------------------------------------------



}
