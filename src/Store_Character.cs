/*
 * Runs a three-truck selection screen built around the static counter. Left and Right step
 * counter. Every frame, Update shows the matching truck and accuracy objects, writes the saved
 * Totalcoin into cointxt, and sets the locked, Unlocked, price, purchase and select objects from
 * the T2 and T3 flags. Truck 1 is shown as free and unlocked without any flag. Purchase charges
 * 500 or 1000 coins for truck 2 or 3, saves the flag, and shows a two-second thank-you or
 * low-balance popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Store_Character : MonoBehaviour {

    public GameObject truck1;
    public GameObject truck2;
    public GameObject truck3;
    public GameObject purchase;
    public GameObject Unlocked;
    public GameObject locked;
    public GameObject left;
    public GameObject right;
    public GameObject truck1_acr;
    public GameObject truck2_acr;
    public GameObject truck3_acr;
    public GameObject free;
    public GameObject prize2;
    public GameObject prize3;
    public GameObject select;
    public GameObject lowbal;
    public GameObject p_thnk;
    public static int counter;
    public Text cointxt,prize;
    public static int coin;
	// Use this for initialization
	void Start () {
        // counter is static, but it is reset here, so each time this screen starts it opens on
        // truck 1.
        counter = 1;
	}
	
	// Update is called once per frame
	void Update () {
        // The balance is stored under Totalcoin, a different key from the TotalScore used by the
        // gun store, so the two screens spend separate balances.
        coin = PlayerPrefs.GetInt("Totalcoin");
        cointxt.text = "" + coin.ToString();
        // Each branch sets the whole group of objects for one truck. When counter changes, the
        // next frame fully replaces the previous truck's view.
        if (counter == 1)
        { 
            truck1.SetActive(true);
            truck1_acr.SetActive(true);
            truck2.SetActive(false);
            truck2_acr.SetActive(false);
            truck3.SetActive(false);
            truck3_acr.SetActive(false);
            purchase.SetActive(false);
            left.SetActive(false);
            right.SetActive(true);
            free.SetActive(true);
            Unlocked.SetActive(true);
            locked.SetActive(false);
            prize2.SetActive(false);
            prize3.SetActive(false);
            select.SetActive(true);
        }
        if(counter == 2)
        {
            truck1.SetActive(false);
            truck1_acr.SetActive(false);
            truck2.SetActive(true);
            truck2_acr.SetActive(true);
            truck3.SetActive(false);
            truck3_acr.SetActive(false);
            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);
            prize3.SetActive(false);
            // GetInt returns 0 when T2 has never been saved, so truck 2 starts locked, with its
            // price shown and select hidden.
            if(PlayerPrefs.GetInt("T2") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                prize2.SetActive(false);
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                prize2.SetActive(true);
            }
        }
        if(counter == 3)
        {
            truck1.SetActive(false);
            truck1_acr.SetActive(false);
            truck2.SetActive(false);
            truck2_acr.SetActive(false);
            truck3.SetActive(true);
            truck3_acr.SetActive(true);
            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(false);
            free.SetActive(false);
            prize2.SetActive(false);
            if (PlayerPrefs.GetInt("T3") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                prize3.SetActive(false);
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                prize3.SetActive(true);
            }
        }
	}
    public void Select()
    {
        Application.LoadLevel("Controls");
    }
    public void Left()
    {
        // Update hides left at counter 1 and right at counter 3, so stepping through those objects
        // keeps counter within 1 to 3.
        if (counter >= 1 && counter <= 3)
        {
            counter--;
        }
    }
    public void Right()
    {
        if (counter >= 1 && counter <= 3)
        {
            counter++;
        }
    }
    public void Purchase()
    {
        if (counter == 2)
        {
            // For example, 700 coins buys truck 2 and leaves 200. With 400, lowbal is shown and
            // the balance is not changed.
            int tc = PlayerPrefs.GetInt("Totalcoin");
            if (tc >= 500)
            {
                tc = tc - 500;
                PlayerPrefs.SetInt("Totalcoin", tc);
                PlayerPrefs.SetInt("T2", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if(counter == 3)
        {
            int tc = PlayerPrefs.GetInt("Totalcoin");
            // Truck 3 needs 1000: 1500 leaves 500. At counter 1 neither branch runs, so nothing is
            // charged.
            if (tc >= 1000)
            {
                tc = tc - 1000;
                PlayerPrefs.SetInt("Totalcoin", tc);
                PlayerPrefs.SetInt("T3", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
    }
	public void Back()
	{
		Application.LoadLevel("Main");
	}
    /// <summary>
    /// Hides the low-balance popup 2 s after Purchase shows it. Pressing again before then starts a
    /// second timer.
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
}
