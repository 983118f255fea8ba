/*
 * Runs the weapon shop. Each weapon button calls a selection method that leaves exactly one weapon
 * model and its info panel active. Every frame, Update reads the coin and cash totals from
 * PlayerPrefs and finds the active panel. From that weapon's saved ownership flag it sets the
 * shared buy button, price text and lock markers, and it stores the weapon's index in the static
 * count when the weapon is owned. Buyguns charges the price for the active panel, saves the flag
 * and flashes a success panel. select continues only when the lock marker is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GunSeletion : MonoBehaviour
{
        /// <summary>
        /// Preview models, one per weapon. Each selection method turns on exactly one of them and
        /// turns off the other seven.
        /// </summary>
        public GameObject M4;
        public GameObject M5;
        public GameObject ShootGun;
        public GameObject Ak47;
        public GameObject Sniper;
        public GameObject Pistol;
        public GameObject Knife;
        public GameObject Katana;
        /// <summary>
        /// Shared by every weapon: one buy button, one price holder and one lock/unlock pair.
        /// Update rewrites their state for whichever panel is active, and select reads Lock to
        /// decide whether the player may continue.
        /// </summary>
        public GameObject Buybtn;
        public GameObject Gunprize;
        public GameObject Unlock;
        public GameObject Lock;

        /// <summary>
        /// One info panel per weapon. Whichever panel is active decides which gun Update shows and
        /// which gun Buyguns charges for.
        /// </summary>
        public GameObject M4panel;
        public GameObject M5panel;
        public GameObject ShootGunpanel;
        public GameObject Ak47panel;
        public GameObject Sniperpanel;
        public GameObject Pistolpanel;
        public GameObject Knifepanel;
        public GameObject Katanapanel;
        /// <summary>
        /// Static copy of the saved "TotalCoin" value. Update reloads it every frame, so it lags a
        /// purchase by at most one frame.
        /// </summary>
        public static int Totalcoins;
        /// <summary>
        /// Static weapon index written by Update: 1 M4, 2 shotgun, 3 M5, 4 AK47, 5 sniper, 6
        /// pistol, 7 knife, 8 katana. It is written only for owned or free weapons, so viewing a
        /// locked gun leaves the previous index in place.
        /// </summary>
        public static int count;
        int coin;
        /// <summary>
        /// Shown in two cases: when Buyguns finds too few coins, and when select is pressed while
        /// the gun is still locked.
        /// </summary>
        public GameObject UnabletoBuyPanel;
        public GameObject BuyCoinPanel;
        /// <summary>
        /// Success notice. GunSelect shows it for two seconds after a purchase, and GunSelect1 can
        /// hide it early.
        /// </summary>
        public GameObject sucessfullbuy;
        int Totalcoin;
        int Totalcash;
        /// <summary>
        /// All five are cleared in Start. Update later sets shootgunbool and sniperbool to true
        /// once those guns are owned.
        /// </summary>
        bool m4bool;
        bool m5bool;
        bool sniperbool;
        bool ak47bool;
        bool shootgunbool;
        public Text gunsprizetext;
        public Text Totalcointext;
        public Text Totalcashtext;

        /// <summary>
        /// Tab group of four. Purchased, Coin, Cash and Diamond each leave exactly one of these
        /// active.
        /// </summary>
        public GameObject purchase_panel;
        public GameObject coin_panel;
        public GameObject diamond_panel;
        public GameObject cash_panel;

        /// <summary>
        /// Static flag, reset to false in Start and set to true at the end of Wait1.
        /// </summary>
        public static bool plyr;

        /// <summary>
        /// Used only by Back and Wait1 to swap the shop for the main view and to show the player
        /// preview for a few seconds.
        /// </summary>
        public GameObject main_canvas;
        public GameObject fps_canvas;
        public GameObject shop_canvas;
        public GameObject playerclone;
        public GameObject img;
        public GameObject cam;


        /// <summary>
        /// Assigned in Start, so Instance returns null until this component has started. When
        /// several of these start, it points to the last one.
        /// </summary>
        private static GunSeletion instance;

        public static GunSeletion Instance
        {
            get { return instance; }
        }

        //--------------------------------------------------------------------------
        void Start()
        {
                instance = this;

                // WaitForSeconds in GunSelect, wait and Wait1 counts scaled time. If the scale
                // were left at 0, those waits would never finish and the panels would stay stuck.
                Time.timeScale = 1;

                m4bool = false;
                m5bool = false;
                ak47bool = false;
                sniperbool = false;
                shootgunbool = false;

                plyr = false;
        }


        //--------------------------------------------------------------------------
        void Update()
        {

                // A missing key reads as 0. Reading on every frame means coins spent in Buyguns,
                // or added elsewhere, show up on the next frame with no explicit refresh.
                Totalcoins = PlayerPrefs.GetInt("TotalCoin");
                Totalcointext.text = "" + Totalcoins.ToString();

                Totalcash = PlayerPrefs.GetInt("total_Cash");
                Totalcashtext.text = "" + Totalcash.ToString();

                // These are separate ifs, not else-ifs. The selection methods keep only one panel
                // active, so only one block does any work. If two panels were active, the later
                // block's writes to the shared buttons would win.
                if (M4panel.activeInHierarchy)
                {

                        // Owned: hide the buy button, price and lock, show the unlock marker, and
                        // record index 1 in count.
                        if (PlayerPrefs.GetInt("M4") == 1)
                        {
                                Buybtn.SetActive(false);
                                Lock.SetActive(false);
                                Unlock.SetActive(true);
                                Gunprize.SetActive(false);
                                count = 1;
                        }
                        else
                        {
                                // Locked: show the buy button and lock with a price of 1000. count
                                // keeps whatever an earlier owned weapon set.
                                Buybtn.SetActive(true);
                                Gunprize.SetActive(true);
                                Lock.SetActive(true);
                                Unlock.SetActive(false);
                                gunsprizetext.text = "1000";
                        }
                }
                // The shotgun's saved key is "Sgun", not its panel name. Its price is 1500 and its
                // index is 2.
                if (ShootGunpanel.activeInHierarchy)
                {

                        if (PlayerPrefs.GetInt("Sgun") == 1)
                        {
                                Buybtn.SetActive(false);
                                Lock.SetActive(false);
                                Unlock.SetActive(true);
                                Gunprize.SetActive(false);
                                count = 2;
                                shootgunbool = true;
                        }
                        else
                        {
                                Buybtn.SetActive(true);
                                Gunprize.SetActive(true);
                                Lock.SetActive(true);
                                Unlock.SetActive(false);
                                gunsprizetext.text = "1500";
                        }
                }
                // M5 costs 2500 and has index 3. The flow is the same as for M4.
                if (M5panel.activeInHierarchy)
                {
                        if (PlayerPrefs.GetInt("M5") == 1)
                        {
                                Buybtn.SetActive(false);
                                Gunprize.SetActive(false);
                                Lock.SetActive(false);
                                Unlock.SetActive(true);
                                count = 3;
                        }
                        else
                        {
                                Buybtn.SetActive(true);
                                Lock.SetActive(true);
                                Unlock.SetActive(false);
                                Gunprize.SetActive(true);
                                gunsprizetext.text = "2500";
                        }
                }
                // AK47 costs 3500 and has index 4.
                if (Ak47panel.activeInHierarchy)
                {
                        if (PlayerPrefs.GetInt("Ak47") == 1)
                        {
                                Buybtn.SetActive(false);
                                Gunprize.SetActive(false);
                                Lock.SetActive(false);
                                Unlock.SetActive(true);
                                count = 4;
                        }
                        else
                        {
                                Buybtn.SetActive(true);
                                Gunprize.SetActive(false);
                                Lock.SetActive(true);
                                Unlock.SetActive(false);
                                Gunprize.SetActive(true);
                                gunsprizetext.text = "3500";
                        }
                }
                // Sniper costs 10000 and has index 5, the highest price in the shop.
                if (Sniperpanel.activeInHierarchy)
                {
                        if (PlayerPrefs.GetInt("Sniper") == 1)
                        {
                                Buybtn.SetActive(false);
                                Lock.SetActive(false);
                                Unlock.SetActive(true);
                                Gunprize.SetActive(false);
                                count = 5;
                                sniperbool = true;
                        }
                        else
                        {
                                Buybtn.SetActive(true);
                                Lock.SetActive(true);
                                Unlock.SetActive(false);
                                Gunprize.SetActive(true);
                                gunsprizetext.text = "10000";
                        }
                }

                // Pistol, knife and katana have no saved flag. They always show as unlocked and
                // set indices 6, 7 and 8.
                if (Pistolpanel.activeInHierarchy)
                {
                        Unlock.SetActive(true);
                        Buybtn.SetActive(false);
                        Lock.SetActive(false);
                        Gunprize.SetActive(false);
                        count = 6;
                }
                if (Knifepanel.activeInHierarchy)
                {
                        Unlock.SetActive(true);
                        Buybtn.SetActive(false);
                        Lock.SetActive(false);
                        Gunprize.SetActive(false);
                        count = 7;
                }
                if (Katanapanel.activeInHierarchy)
                {
                        Unlock.SetActive(true);
                        Buybtn.SetActive(false);
                        Lock.SetActive(false);
                        Gunprize.SetActive(false);
                        count = 8;
                }
        }

        //--------------------------------------------------------------------------
        public void Pistols()
        {

                // Every selection method follows this pattern: turn on one model and its panel,
                // and turn off the other seven of each. The next Update frame then refreshes the
                // buy button and price for the new panel.
                Katana.SetActive(false);
                Pistol.SetActive(true);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(false);


                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(true);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        public void Knifes()
        {

                // Knife view. On the next frame Update sets count to 7, because the knife panel is
                // always unlocked.
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(true);
                Katana.SetActive(false);


                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(true);
        }
        //--------------------------------------------------------------------------

        public void Katanas()
        {
                // Katana view. On the next frame Update sets count to 8.
                Katana.SetActive(true);
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(false);

                Katanapanel.SetActive(true);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        public void M4s()
        {
                // M4 view. count becomes 1 only if "M4" is already saved as 1. Otherwise the buy
                // button appears with a price of 1000.
                Katana.SetActive(false);
                Pistol.SetActive(false);
                M4.SetActive(true);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(false);

                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(true);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);

        }
        //--------------------------------------------------------------------------
        public void M5s()
        {
                Katana.SetActive(false);
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(true);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(false);

                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(true);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);

        }
        //--------------------------------------------------------------------------
        public void shootguns()
        {
                // Shotgun view. The panel's ownership check uses the "Sgun" key.
                Katana.SetActive(false);
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(true);
                Ak47.SetActive(false);
                Sniper.SetActive(false);
                Knife.SetActive(false);


                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(true);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);

        }
        //--------------------------------------------------------------------------
        public void snipers()
        {
                // Sniper view. It shows a price of 10000 until bought.
                Katana.SetActive(false);
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(false);
                Sniper.SetActive(true);
                Knife.SetActive(false);




                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(false);
                Sniperpanel.SetActive(true);
                Knifepanel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        public void Ak47s()
        {
                Katana.SetActive(false);
                Pistol.SetActive(false);
                M4.SetActive(false);
                M5.SetActive(false);
                ShootGun.SetActive(false);
                Ak47.SetActive(true);
                Sniper.SetActive(false);
                Knife.SetActive(false);



                Katanapanel.SetActive(false);
                Pistolpanel.SetActive(false);
                M4panel.SetActive(false);
                M5panel.SetActive(false);
                ShootGunpanel.SetActive(false);
                Ak47panel.SetActive(true);
                Sniperpanel.SetActive(false);
                Knifepanel.SetActive(false);
        }



        //--------------------------------------------------------------------------
        public void Buyguns()
        {
                // The else-if chain charges for the first active panel whose gun is not yet owned.
                // If the gun is owned, or the panel belongs to a free weapon, no branch matches
                // and nothing happens.
                if (M4panel.activeInHierarchy && PlayerPrefs.GetInt("M4") != 1)
                {
                        int Total = PlayerPrefs.GetInt("TotalCoin");
                        // The balance is read once into Total for the arithmetic and once more for
                        // the check. Both reads return the same saved value.
                        if (PlayerPrefs.GetInt("TotalCoin") >= 1000)
                        {
                                // Example: with 1200 coins, buying the M4 saves 200 and sets "M4"
                                // to 1. On the next frame Update shows the unlock marker.
                                Total -= 1000;
                                PlayerPrefs.SetInt("TotalCoin", Total);

                                PlayerPrefs.SetInt("M4", 1);
                                // Started by name, so the string must match the GunSelect method
                                // exactly, or the success panel will not appear.
                                StartCoroutine("GunSelect");
                        }
                        else
                        {
                                // Too few coins: nothing is saved. The player can move from this
                                // panel to BuyCoinPanel through buyCoin.
                                UnabletoBuyPanel.SetActive(true);
                        }
                }
                else if (M5panel.activeInHierarchy && PlayerPrefs.GetInt("M5") != 1)
                {
                        int Total = PlayerPrefs.GetInt("TotalCoin");
                        if (PlayerPrefs.GetInt("TotalCoin") >= 2500)
                        {
                                // Same flow as the M4 branch. For example, 3000 coins becomes 500
                                // and "M5" is set to 1.
                                Total -= 2500;
                                PlayerPrefs.SetInt("TotalCoin", Total);
                                PlayerPrefs.SetInt("M5", 1);
                                StartCoroutine("GunSelect");

                        }
                        else
                        {
                                UnabletoBuyPanel.SetActive(true);
                        }
                }
                else if (Ak47panel.activeInHierarchy && PlayerPrefs.GetInt("Ak47") != 1)
                {
                        int Total = PlayerPrefs.GetInt("TotalCoin");
                        if (PlayerPrefs.GetInt("TotalCoin") >= 3500)
                        {
                                Total -= 3500;
                                PlayerPrefs.SetInt("TotalCoin", Total);
                                PlayerPrefs.SetInt("Ak47", 1);
                                StartCoroutine("GunSelect");

                        }
                        else
                        {
                                UnabletoBuyPanel.SetActive(true);
                        }
                }
                else if (Sniperpanel.activeInHierarchy && PlayerPrefs.GetInt("Sniper") != 1)
                {
                        int Total = PlayerPrefs.GetInt("TotalCoin");
                        if (PlayerPrefs.GetInt("TotalCoin") >= 10000)
                        {
                                // Example: 12000 coins becomes 2000 and "Sniper" is set to 1.
                                Total -= 10000;
                                PlayerPrefs.SetInt("TotalCoin", Total);
                                PlayerPrefs.SetInt("Sniper", 1);
                                StartCoroutine("GunSelect");

                        }
                        else
                        {
                                UnabletoBuyPanel.SetActive(true);
                        }
                }
                else if (ShootGunpanel.activeInHierarchy && PlayerPrefs.GetInt("Sgun") != 1)
                {
                        int Total = PlayerPrefs.GetInt("TotalCoin");
                        if (PlayerPrefs.GetInt("TotalCoin") >= 1500)
                        {
                                // The shotgun's flag is written under "Sgun" so that Update's
                                // check finds it.
                                Total -= 1500;
                                PlayerPrefs.SetInt("TotalCoin", Total);
                                PlayerPrefs.SetInt("Sgun", 1);
                                StartCoroutine("GunSelect");

                        }
                        else
                        {
                                UnabletoBuyPanel.SetActive(true);
                        }
                }


        }


        //--------------------------------------------------------------------------
        public void select()
        {
                // Relies on Update having set Lock for the active panel. A locked gun reopens
                // UnabletoBuyPanel. An unlocked gun loads "Game_Mode", with count already holding
                // that gun's index.
                if (Lock.activeInHierarchy)
                {
                        UnabletoBuyPanel.SetActive(true);

                }
                else
                {
                        Application.LoadLevel("Game_Mode");
                }
        }


        //--------------------------------------------------------------------------
        public void buyCoin()
        {
                // Swaps the not-enough-coins notice for the coin purchase panel, so only one of
                // the two is visible.
                BuyCoinPanel.SetActive(true);
                UnabletoBuyPanel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        public void BackbuyCoin()
        {
                BuyCoinPanel.SetActive(false);
        }

        //--------------------------------------------------------------------------
        IEnumerator wait()
        {
                // Shows the success notice for two seconds of scaled time, logs a message, then
                // hides it.
                sucessfullbuy.SetActive(true);
                yield return new WaitForSeconds(2f);
                print("shari");
                sucessfullbuy.SetActive(false);
        }

        //--------------------------------------------------------------------------
        public void Back()
        {
                // Leaves the shop view and shows the player preview. Wait1 later hides the preview
                // again and sets plyr.
                shop_canvas.SetActive(false);
                main_canvas.SetActive(true);
                cam.SetActive(true);
                playerclone.SetActive(true);
                // The coroutine belongs to this component, so the object holding it must stay
                // active for the full eight seconds, or plyr is never set.
                StartCoroutine(Wait1());
        }
        //--------------------------------------------------------------------------
        public void BackToP()
        {
                UnabletoBuyPanel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        IEnumerator GunSelect()
        {
                // Two-second success flash after a purchase. If GunSelect1 hides the panel
                // earlier, the second SetActive(false) has no further effect.
                sucessfullbuy.SetActive(true);
                yield return new WaitForSeconds(2f);
                sucessfullbuy.SetActive(false);

        }
        //--------------------------------------------------------------------------
        public void GunSelect1()
        {
                // Closes the success notice at once, without waiting for GunSelect's two seconds.
                sucessfullbuy.SetActive(false);

        }
        //--------------------------------------------------------------------------
        public void Purchased()
        {
                // Tab handler. Purchased, Coin, Cash and Diamond each activate one panel of the
                // four and deactivate the other three.
                purchase_panel.SetActive(true);
                diamond_panel.SetActive(false);
                cash_panel.SetActive(false);
                coin_panel.SetActive(false);
        }

        //--------------------------------------------------------------------------
        public void BackStore()
        {
                // Leaves the shop by loading the "Store" scene.
                Application.LoadLevel("Store");
        }
        //--------------------------------------------------------------------------
        public void Coin()
        {
                coin_panel.SetActive(true);
                purchase_panel.SetActive(false);
                diamond_panel.SetActive(false);
                cash_panel.SetActive(false);
        }
        //--------------------------------------------------------------------------
        public void Cash()
        {
                coin_panel.SetActive(false);
                purchase_panel.SetActive(false);
                diamond_panel.SetActive(false);
                cash_panel.SetActive(true);
        }
        //--------------------------------------------------------------------------
        public void Diamond()
        {
                coin_panel.SetActive(false);
                purchase_panel.SetActive(false);
                diamond_panel.SetActive(true);
                cash_panel.SetActive(false);
        }
        //--------------------------------------------------------------------------
       
        IEnumerator Wait1()
        {
                // Six seconds after Back, img shows for two more seconds, so plyr becomes true
                // eight seconds after the call. The last two lines undo the activations that Back
                // made.
                yield return new WaitForSeconds(6);
                img.SetActive(true);
                yield return new WaitForSeconds(2);
                img.SetActive(false);
                plyr = true;
                playerclone.SetActive(false);
                cam.SetActive(false);
        }

}
