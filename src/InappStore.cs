/*
 * Store scene controller. Start applies the saved music and sound settings, with missing keys
 * counting as on, and shows two small banners through AdsManager. Back returns to "Main_Menue" and
 * hides those banners. Add opens an external store page, and Play_Sound plays the click when sound
 * is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InappStore : MonoBehaviour
{
        public AudioSource Sound;
        public AudioSource Music;
        GameObject audioSource;
        public AudioClip click;


        //--------------------------------------------------------------
        void Start()
        {
                Time.timeScale = 1;

                // Find returns null when no active object is named "Click", and Play_Sound would
                // then fail on its first use.
                audioSource = GameObject.Find("Click");

                // The default of 1 means music plays on first launch, before any setting has been
                // saved. Only the values 0 and 1 are handled.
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
                // Both banners are requested in their small form every time the scene starts. Back
                // hides them again.
                AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small();
                AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
        }
        //--------------------------------------------------------------
        void Update()
        {

        }
        //--------------------------------------------------------------
        public void Back()
        {
                // LoadScene switches scenes at the end of the frame, so the ad calls below still
                // run before this scene unloads.
                SceneManager.LoadScene("Main_Menue");
                AdsManager.Instance.BackPress1();
                AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
                AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        }

        //--------------------------------------------------------------
        public void Add()
        {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.two");

        }

        public void Play_Sound()
        {
                // The click sound follows the "sound" preference.
                if (PlayerPrefs.GetInt("sound", 1) == 1)
                {
                        // audioSource is looked up by the name "Click" in Start. The scene needs
                        // an active object with that name that has an AudioSource.
                        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
                }
        }


        //--------------------------------------------------------------
}
