/*
 * Runs a gun selection screen that pages through six guns by the static counter, 1 to 6. Each
 * frame Update copies the saved total_Cash into coin and its label, shows only the gun for the
 * current page, and sets the arrow, select, lock, buy and price objects. Pages 3 to 6 also read a
 * PlayerPrefs ownership flag. Left and Right move the page, and Buy_Gun charges the current page's
 * price, saves the cash and the flag, and shows a thanks or low balance overlay for two seconds.
 * Back and Select load other scenes, and each button handler ends with Play_Sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements.Android;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class weaponStore : MonoBehaviour {

    public GameObject left;
    public GameObject right;
    public GameObject Ak47;
    public GameObject Sniper;
    public GameObject Shotgun;
    public GameObject Pistol;
    public GameObject M4;
    public GameObject M5;
    public GameObject unlock;
    public GameObject locked;
    public GameObject select;
    public GameObject Buy;
    public GameObject lowbal;
    public GameObject p_thnk;
    public GameObject free;
    public GameObject price1, price2, price3, price4;

    
    /// <summary>
    /// Overwritten from PlayerPrefs every frame, so it only mirrors the saved cash.
    /// </summary>
    public static int coin;
    public Text cointxt;
    /// <summary>
    /// Static, so the page survives scene loads; the pages are 1 Pistol, 2 M4, 3 Ak47, 4 M5, 5
    /// Shotgun and 6 Sniper.
    /// </summary>
    public static int counter = 1;
    public AudioSource Sound, Music;
    /// <summary>
    /// Looked up by name in Start and may be null; Play_Sound checks for that.
    /// </summary>
    GameObject audioSource;
    public AudioClip click;

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
        audioSource = GameObject.Find("Click");
        // Both preferences default to 1 when unset; a stored value other than 0 or 1 leaves the
        // source as the scene started it.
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
        // Swaps which banner is shown when this screen opens.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();

       
    }
	
	// Update is called once per frame
	void Update () {

        // Reading every frame keeps the label in step with Buy_Gun and with any other script that
        // saves cash.
        coin = PlayerPrefs.GetInt("total_Cash");
        cointxt.text = " " + coin.ToString();



     
          // These blocks are separate ifs, but counter holds one value, so at most one runs; a
          // value outside 1 to 6 leaves every object as the last frame set it.
          if (counter == 1)

          {
              Ak47.SetActive(false);
              Sniper.SetActive(false);
              Shotgun.SetActive(false);
              Pistol.SetActive(true);
              M4.SetActive(false);
              M5.SetActive(false);

              // Left and Right only check that counter is already in 1 to 6, which still lets it
              // reach 0 or 7. Hiding left on page 1 and right on page 6 is what keeps the page in
              // range.
              left.SetActive(false);
              right.SetActive(true);
              select.SetActive(true);
              unlock.SetActive(true);
              locked.SetActive(false);

              // Pages 1 and 2 show free and select with no ownership check.
              free.SetActive(true);

              Buy.SetActive(false);
     

            
          }



        
          if (counter == 2)
          {
              Ak47.SetActive(false);
              Sniper.SetActive(false);
              Shotgun.SetActive(false);
              Pistol.SetActive(false);
              M4.SetActive(true);
              M5.SetActive(false);

              left.SetActive(true);
              right.SetActive(true);
              select.SetActive(true);
              unlock.SetActive(true);
              locked.SetActive(false);

              free.SetActive(true);

              Buy.SetActive(false);
          
             

          }


     
        if(counter == 3)
        {
            Ak47.SetActive(true);
            Sniper.SetActive(false);
            Shotgun.SetActive(false);
            Pistol.SetActive(false);
            M4.SetActive(false);
            M5.SetActive(false);

            left.SetActive(true);
            right.SetActive(true);
            select.SetActive(false);
            unlock.SetActive(false);
            locked.SetActive(true);

            Buy.SetActive(true);

            free.SetActive(false);
            // GetInt returns 0 for an unset key, so a gun counts as owned only after Buy_Gun
            // stores 1; Buy is then hidden, so the gun cannot be charged again from this screen.
            if (PlayerPrefs.GetInt("ak47") == 1)
            {
                locked.SetActive(false);
                unlock.SetActive(true);
                Buy.SetActive(false);
                select.SetActive(true);
                // Each of price1 to price4 belongs to one of pages 3 to 6 and is switched only on
                // its own page.
                price1.SetActive(false);
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                unlock.SetActive(false);
                price1.SetActive(true);
            }
            

    
        }

        if (counter == 4)
        {
            Ak47.SetActive(false);
            Sniper.SetActive(false);
            Shotgun.SetActive(false);
            Pistol.SetActive(false);
            M4.SetActive(false);
            M5.SetActive(true);

            left.SetActive(true);
            right.SetActive(true);
            select.SetActive(false);
            unlock.SetActive(false);
            locked.SetActive(true);
            Buy.SetActive(true);

            free.SetActive(false);
            // Ownership of the page 4 gun is stored under m5.
            if (PlayerPrefs.GetInt("m5") == 1)
            {
                locked.SetActive(false);
                unlock.SetActive(true);
                Buy.SetActive(false);
                select.SetActive(true);
                price2.SetActive(false);
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                unlock.SetActive(false);
                price2.SetActive(true);
            }
           

           

        }

        if (counter == 5)
        {
            Ak47.SetActive(false);
            Sniper.SetActive(false);
            Shotgun.SetActive(true);
            Pistol.SetActive(false);
            M4.SetActive(false);
            M5.SetActive(false);

            left.SetActive(true);
            right.SetActive(true);
            select.SetActive(false);
            unlock.SetActive(false);
            locked.SetActive(true);
            Buy.SetActive(true);

            free.SetActive(false);
            if (PlayerPrefs.GetInt("shotgun") == 1)
            {
                locked.SetActive(false);
                unlock.SetActive(true);
                Buy.SetActive(false);
                select.SetActive(true);
                price3.SetActive(false);
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                unlock.SetActive(false);
                price3.SetActive(true);
            }

          

        }

        if (counter == 6)
        {
            Ak47.SetActive(false);
            Sniper.SetActive(true);
            Shotgun.SetActive(false);
            Pistol.SetActive(false);
            M4.SetActive(false);
            M5.SetActive(false);

            left.SetActive(true);
            right.SetActive(false);
            select.SetActive(false);
            unlock.SetActive(false);
            locked.SetActive(true);
            Buy.SetActive(true);

            free.SetActive(false);
            if (PlayerPrefs.GetInt("sniper") == 1)
            {
                locked.SetActive(false);
                unlock.SetActive(true);
                Buy.SetActive(false);
                select.SetActive(true);
                price4.SetActive(false);
            }

            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                unlock.SetActive(false);
                price4.SetActive(true);
            }

           

        }
    }

    public void Left()

    {
        if (counter >= 1 && counter <= 6)
        {
            counter--;
        }
        Play_Sound();
    }


    public void Right()

    {
        if (counter >= 1 && counter <= 6)
        {
            counter++;
        }
        Play_Sound();
    }


    /// <summary>
    /// Prices are 500, 1000, 1500 and 2000 for pages 3 to 6; on pages 1 and 2 it only plays the
    /// click. Example: 1200 cash on page 4 saves 200 and sets m5 to 1.
    /// </summary>
    public void Buy_Gun()

    {
        if(counter == 3)
        {
            int TOTAL_CURRENCY = PlayerPrefs.GetInt("total_Cash");



            if (TOTAL_CURRENCY >= 500)
            {
                TOTAL_CURRENCY = TOTAL_CURRENCY - 500;

                PlayerPrefs.SetInt("total_Cash", TOTAL_CURRENCY);
                PlayerPrefs.SetInt("ak47", 1);
                // Started by name; PurchaseThnks shows p_thnk itself, while lowbal is switched on
                // before its coroutine starts.
                StartCoroutine("PurchaseThnks");
            }


            else
            {

                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 4)
        {
            int TOTAL_CURRENCY = PlayerPrefs.GetInt("total_Cash");



            if (TOTAL_CURRENCY >= 1000)
            {
                TOTAL_CURRENCY = TOTAL_CURRENCY - 1000;

                PlayerPrefs.SetInt("total_Cash", TOTAL_CURRENCY);
                PlayerPrefs.SetInt("m5", 1);
                StartCoroutine("PurchaseThnks");
            }


            else
            {

                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }


        if (counter == 5)
        {
            int TOTAL_CURRENCY = PlayerPrefs.GetInt("total_Cash");



            if (TOTAL_CURRENCY >= 1500)
            {
                TOTAL_CURRENCY = TOTAL_CURRENCY - 1500;

                PlayerPrefs.SetInt("total_Cash", TOTAL_CURRENCY);
                PlayerPrefs.SetInt("shotgun", 1);
                StartCoroutine("PurchaseThnks");
            }


            else
            {

                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }

        if (counter == 6)
        {
            int TOTAL_CURRENCY = PlayerPrefs.GetInt("total_Cash");



            if (TOTAL_CURRENCY >= 2000)
            {
                TOTAL_CURRENCY = TOTAL_CURRENCY - 2000;

                PlayerPrefs.SetInt("total_Cash", TOTAL_CURRENCY);
                PlayerPrefs.SetInt("sniper", 1);
                StartCoroutine("PurchaseThnks");
            }


            else
            {

                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        Play_Sound();
    }
    /// <summary>
    /// Hides lowbal two seconds after the failed purchase.
    /// </summary>
    IEnumerator LowBalance()
    {
        yield return new WaitForSeconds(2);
        lowbal.SetActive(false);
    }

    IEnumerator PurchaseThnks()
    {
        p_thnk.SetActive(true);
        yield return new WaitForSeconds(2);
        p_thnk.SetActive(false);
    }


    public void  Back()
    {


        // LoadScene finishes on the next frame, so the ad call and the click below still run in
        // this scene.
        SceneManager.LoadScene("Main_Menue");

        if (AdsManager.Instance != null)
        {

            AdsManager.Instance.BackPress1();

        }


        Play_Sound();

    }

    public void Select()
    {
        // The chosen page is kept only in the static counter; nothing is saved here.
        SceneManager.LoadScene("Levels");

        Play_Sound();
    }

    public void Add()
    {

        // Opens an external store page through the system's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargame");
        Play_Sound();

    }

    /// <summary>
    /// PlayOneShot lets rapid clicks overlap instead of cutting each other off.
    /// </summary>
    public void Play_Sound()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1 && audioSource != null)
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
    }

    public void Watch_video()
    {
        // Requests a rewarded video through AdsManager.Instance; this class grants no reward
        // itself.
        AdsManager.Instance.Vunglerewarded();
        Play_Sound();


    }



}
