/*
 * Drives a gun shop screen. Each GunN method shows one gun's details and accuracy objects. Every
 * frame, Update writes the saved TotalScore into TotalCoins, works out from the active details
 * object which of locked, unlockd, buy and btnNext to show, and sets Counter. btn_buy uses Counter
 * to take the price out of TotalScore and save the gun's unlock flag. Escape or back loads the
 * main menu scene, and next sets storeCheck before loading Levels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Store : MonoBehaviour
{
    [Space(5)]
    [Header("Guns Details")]
    [SerializeField]
    public GameObject gun1Details;

    [Space(5)]
    [Header("Guns Details")]
    [SerializeField]
    public GameObject gun1Acuuracy;
    public GameObject gun2Details, gun2Acuuracy, gun3Details, gun3Acuuracy, gun4Details, gun4Acuuracy, gun5Details, gun5Acuuracy;

    [Space(5)]
    [Header("Buttons")]
    [SerializeField]
    public GameObject locked, unlockd, buy,btnNext,purchasesccessfully,unAableToPurchase;

    [Space(5)]
    [Header("Others")]
    [SerializeField]
    public Text TotalCoins;

    int Total;
    public static bool storeCheck;
    GameObject audioSource;
    /// <summary>
    /// Static, so it outlives scene loads. Update sets it from the gun shown.
    /// </summary>
    public static int Counter = 0;
    int seeAdd = 0;

	// Use this for initialization
	void Start ()
    {
        storeCheck = false;
        Time.timeScale = 1;

        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The score is read from PlayerPrefs every frame, so the label shows a purchase straight
        // away. GetInt with no default returns 0 for a missing key.
        Total = PlayerPrefs.GetInt("TotalScore");
        print(Total);
		TotalCoins.text = Total.ToString();

        if (ControlFreak2.CF2Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Main_Menue");
        }
        // The checks run in order and none returns early. If several details objects were active,
        // the later checks would overwrite Counter and the buttons. The GunN methods leave only
        // one active.
        if (gun1Details.activeInHierarchy == true)
        {
            unlockd.SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            btnNext.SetActive(true);
            Counter = 0;
        }
        // Counter tells btn_buy which gun is shown. Guns 4 and 5 have no price, so with either
        // shown there is nothing to buy.
        if (gun4Details.activeInHierarchy == true || gun5Details.activeInHierarchy == true)
        {
            buy.SetActive(false);
            Counter = 0;
        }
        if (gun3Details.activeInHierarchy == true)
        {
            Counter = 2;
            // The default of 0 means a gun that was never bought reads as locked. btn_buy writes 1
            // when a purchase succeeds.
            if (PlayerPrefs.GetInt("gun3", 0) == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (gun2Details.activeInHierarchy == true)
        {
            Counter = 1;
            if (PlayerPrefs.GetInt("gun2", 0) == 1)
            {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            }
            else
            {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
	}
	public void btn_buy()
	{
        // The unlock check means pressing buy again on a gun already owned does nothing.
        if (Counter == 1 && PlayerPrefs.GetInt("gun2", 0) != 1)
        {
            int total = PlayerPrefs.GetInt("TotalScore");
            // For example, 2000 saved coins buys gun2 and leaves 500. With 1200, unAableToPurchase
            // is shown and nothing is saved.
            if (PlayerPrefs.GetInt("TotalScore") >= 1500)
            {
                total = total - 1500;
                PlayerPrefs.SetInt("TotalScore", total);
                PlayerPrefs.SetInt("gun2", 1);
                // Started by name, so renaming PurchaseThnks stops this call without a compile
                // error.
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                unAableToPurchase.SetActive(true);
            }
        }
        // gun3 costs 3000 in the same way: 3500 leaves 500, while 2999 is refused. When Counter is
        // 0 neither branch runs.
        if (Counter == 2 && PlayerPrefs.GetInt("gun3", 0) != 1)
        {
            int total = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 3000)
            {
                total = total - 3000;
                PlayerPrefs.SetInt("TotalScore", total);
                PlayerPrefs.SetInt("gun3", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                unAableToPurchase.SetActive(true);
            }
        }
	}

    /// <summary>
    /// Shows the success popup for 2 s and then hides buy. Once the flag reads 1, Update also keeps
    /// buy hidden while that gun is shown.
    /// </summary>
    IEnumerator PurchaseThnks()
    {
        purchasesccessfully.SetActive(true);
        yield return new WaitForSeconds(2);
        buy.SetActive(false);
        purchasesccessfully.SetActive(false);
    }

	/// <summary>
	/// Each GunN method turns on its own two objects and turns off the other eight. Update reads
	/// that state on the next frame to set Counter and the buttons.
	/// </summary>
	public void Gun1()
	{
		gun1Details.SetActive (true);	
		gun2Details.SetActive (false);
		gun3Details.SetActive (false);
		gun4Details.SetActive (false);
		gun5Details.SetActive (false);

		gun1Acuuracy.SetActive (true);
		gun2Acuuracy.SetActive (false);
		gun3Acuuracy.SetActive (false);
		gun4Acuuracy.SetActive (false);
		gun5Acuuracy.SetActive (false);
	}
	public void Gun2()
	{
		gun2Details.SetActive (true);	
		gun1Details.SetActive (false);
		gun3Details.SetActive (false);
		gun4Details.SetActive (false);
		gun5Details.SetActive (false);

		gun1Acuuracy.SetActive (false);
		gun2Acuuracy.SetActive (true);
		gun3Acuuracy.SetActive (false);
		gun4Acuuracy.SetActive (false);
		gun5Acuuracy.SetActive (false);
	}
	public void Gun3()
	{
		gun3Details.SetActive (true);	
		gun2Details.SetActive (false);
		gun1Details.SetActive (false);
		gun4Details.SetActive (false);
		gun5Details.SetActive (false);

		gun1Acuuracy.SetActive (false);
		gun2Acuuracy.SetActive (false);
		gun3Acuuracy.SetActive (true);
		gun4Acuuracy.SetActive (false);
		gun5Acuuracy.SetActive (false);
	}
	public void Gun4()
	{
		gun3Details.SetActive (false);	
		gun2Details.SetActive (false);
		gun1Details.SetActive (false);
		gun4Details.SetActive (true);
		gun5Details.SetActive (false);

		gun1Acuuracy.SetActive (false);
		gun2Acuuracy.SetActive (false);
		gun3Acuuracy.SetActive (false);
		gun4Acuuracy.SetActive (true);
		gun5Acuuracy.SetActive (false);
	}
	public void Gun5()
	{
		gun3Details.SetActive (false);	
		gun2Details.SetActive (false);
		gun1Details.SetActive (false);
		gun4Details.SetActive (false);
		gun5Details.SetActive (true);

		gun1Acuuracy.SetActive (false);
		gun2Acuuracy.SetActive (false);
		gun3Acuuracy.SetActive (false);
		gun4Acuuracy.SetActive (false);
		gun5Acuuracy.SetActive (true);
	}

	public void back()
	{
		Application.LoadLevel ("Main_Menue");
	}
	public void backToPop()
	{
		// Both popups are closed because either one may be the one open.
		unAableToPurchase.SetActive (false);
		purchasesccessfully.SetActive (false);
	}

	public void next()
	{
        
        // storeCheck is static, so its value can still be read after Levels loads. Start resets it
        // to false when a Store starts.
        storeCheck = true;
		Application.LoadLevel("Levels");
	}

    public void fail()
    {
    }
}
