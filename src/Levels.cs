/*
 * Level select screen. Every frame, Update hides the lock overlay of each level whose previous
 * level is saved as done. Each LvlN button plays a click, shows the loading panel, starts Wait and
 * records the level number in the static Level_counter. Wait shows ads, waits two seconds and
 * loads "enviorment3" for every level. Ok replays the recorded level, and Back returns to "Store".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Levels : MonoBehaviour
{
        public GameObject loading;
        public GameObject instruction;

        /// <summary>
        /// Static, so it keeps its value after the scene change and after returning here. It stays
        /// 0 until a level button is pressed, because Start does not reset it.
        /// </summary>
        public static int Level_counter;

        /// <summary>
        /// Lock overlays for levels 2 to 10. Level 1 has none, so it is always playable.
        /// </summary>
        public GameObject lv_2;
        public GameObject lv_3;
        public GameObject lv_4;
        public GameObject lv_5;
        public GameObject lv_6;
        public GameObject lv_7;
        public GameObject lv_8;
        public GameObject lv_9;
        public GameObject lv_10;

        public AudioClip click;
        GameObject audioSource;

        public AudioSource Sound;
        public AudioSource Music;

        private static Levels instance;

        public static Levels Instance
        {
                get { return instance; }
        }
        //------------------------------------------------------------------
        void Start()
        {
                instance = this;

                Time.timeScale = 1;

                // Needed by Play_Sound. If no active "Click" object exists, the first click sound
                // fails.
                audioSource = GameObject.Find("Click");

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

                // This screen uses the left banner only, so the right one is hidden first.
                AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
                AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small();

        }

        //------------------------------------------------------------------
        void Update()
        {

                // Each check unlocks the next level. For example, "lv3" saved as 1 hides lv_4.
                // Missing keys read as 0 and leave the overlay in place. Nothing here shows an
                // overlay again once it is hidden.
                if (PlayerPrefs.GetInt("lv1") == 1)
                {
                        lv_2.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv2") == 1)
                {
                        lv_3.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv3") == 1)
                {
                        lv_4.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv4") == 1)
                {
                        lv_5.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv5") == 1)
                {
                        lv_6.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv6") == 1)
                {
                        lv_7.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv7") == 1)
                {
                        lv_8.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv8") == 1)
                {
                        lv_9.SetActive(false);
                }
                if (PlayerPrefs.GetInt("lv9") == 1)
                {
                        lv_10.SetActive(false);
                }

        }

        //------------------------------------------------------------------
        public void Lvl1()
        {

                Play_Sound();
                loading.SetActive(true);

                // Started by name, so the string must match the Wait coroutine. Its code up to the
                // first yield, the ad calls, runs before Level_counter is set on the next line.
                // The scene loads only two seconds later, by which time the counter is set.
                StartCoroutine("Wait");

                Level_counter = 1;
        }

        //------------------------------------------------------------------
        public void Lvl2()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                // The pattern is identical for every level and only the stored number changes,
                // from 1 in Lvl1 to 10 in Lvl10.
                Level_counter = 2;
        }
        //------------------------------------------------------------------
        public void Lvl3()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 3;
        }
        //------------------------------------------------------------------
        public void Lvl4()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 4;
        }
        //------------------------------------------------------------------
        public void Lvl5()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 5;
        }
        //------------------------------------------------------------------
        public void Lvl6()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 6;
        }
        //------------------------------------------------------------------
        public void Lvl7()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 7;
        }
        //------------------------------------------------------------------
        public void Lvl8()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 8;
        }
        //------------------------------------------------------------------
        public void Lvl9()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 9;
        }
        //------------------------------------------------------------------
        public void Lvl10()
        {
                Play_Sound();
                loading.SetActive(true);
                StartCoroutine("Wait");

                Level_counter = 10;
        }
        //------------------------------------------------------------------
        IEnumerator Wait()
        {
                // The check is false when AdsManager.Instance is null or destroyed, so the scene
                // still loads without ads.
                if (AdsManager.Instance)
                {
                        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
                        AdsManager.Instance.ShowFacebookInterstitial();
                }

                // Two seconds of scaled time, which is why Start forces timeScale to 1. All ten
                // levels load the same scene, and only Level_counter tells them apart.
                yield return new WaitForSeconds(2);

                SceneManager.LoadScene("enviorment3");
        }
        //------------------------------------------------------------------
        public void Back()
        {
                SceneManager.LoadScene("Store");
                if (AdsManager.Instance)
                {
                    // Here the ad call is guarded, because Back can run without an AdsManager.
                    AdsManager.Instance.BackPress1();
                }
                Play_Sound();
        }
        //------------------------------------------------------------------
        public void Ok()
        {
                // Only values 1 to 10 start a load. The static default of 0 means Ok does nothing
                // until a level has been chosen. Afterwards it replays the last one, even after
                // leaving and coming back to this scene.
                if (Level_counter >= 1 && Level_counter <= 10)
                {
                        loading.SetActive(true);
                        StartCoroutine("Wait");
                }
        }
        //------------------------------------------------------------------
        public void Add()
        {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.two");
                Play_Sound();
        }
        //--------------------------------------------------------------------------
        public void Play_Sound()
        {
                // Gated on the "sound" preference. It also needs the "Click" object to have been
                // found in Start.
                if (PlayerPrefs.GetInt("sound", 1) == 1)
                {
                        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
                }

        }
}
