/*
 * Runs a touch-driven gun shop. Each frame it turns lady toward target, counts and shows frames,
 * and refreshes cashshow from the saved total_Cash. While a finger is down, a ray is cast from the
 * first touch through the main camera. If the hit object has one of five gun tags, the local cash
 * copy is checked against that gun's price. On success the object is destroyed, the price is
 * deducted and saved, and a static GunPurchase field is set; otherwise an insufficient balance
 * message shows, and Wait hides the panel two seconds later either way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements.Android;
using UnityEngine.Advertisements;

public class TouchTest : MonoBehaviour
{

    Ray ray;
    RaycastHit hit;
    /// <summary>
    /// Counts calls to Perform_Touch_Function, so it grows by one each frame whether or not
    /// anything is touched.
    /// </summary>
    int testCounter = 0;
    public Text text;
    public static bool sprite = false;
    public Transform target;
    public GameObject lady ;
    public Text purchase_Text;

    public Text cashshow;

    int temp_Cash;

    public GameObject purchase;

    // Use this for initialization
    void Start()
    {
        // Time scale is reset because the WaitForSeconds in Wait uses scaled time and would never
        // finish at a scale of zero.
        Time.timeScale = 1;
        testCounter = 0;
        purchase.SetActive(false);
        text.text = testCounter.ToString();


        // Purchases are checked against this copy of the saved total_Cash, taken once at Start.
        temp_Cash = PlayerPrefs.GetInt("total_Cash");
        print(temp_Cash);
        cashshow.text = " "+ PlayerPrefs.GetInt("total_Cash");
    }
    int i = 0;
    // Update is called once per frame
    void Update()

    {

        lady.transform.LookAt(target);

        Perform_Touch_Function();
        // Re-reading total_Cash each frame keeps the label current after a purchase saves a new
        // value.
        cashshow.text = " " + PlayerPrefs.GetInt("total_Cash");

    }

    public void Perform_Touch_Function()
    {
        testCounter = testCounter + 1;
        text.text = testCounter.ToString();
        // Without a touch there is nothing to cast, so only the frame counter changes.
        if (Input.touchCount == 0)
        {
            return;
        }
        // Only touch 0 is used, and it is tested on every frame it stays down, so holding a finger
        // on an item that cannot be afforded restarts the message and starts a new Wait each
        // frame.
        ray =  Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        Debug.DrawRay(ray.origin, ray.direction * 20, Color.red);
        // The raycast has no length limit; the 20-unit red line is only a debug drawing.
        if (Physics.Raycast(ray.origin, ray.direction, out hit))
        {
            // The five tag checks are separate ifs, but a collider has one tag, so at most one
            // branch runs; prices are m4 1000, mp5 1500, ak47 2500, sniper 5000, shotgun 3000.
            if (hit.collider.gameObject.tag == "m4")
            {
                Debug.Log(hit.collider.gameObject.name);
                if (temp_Cash >= 1000)
                {
                    Destroy(hit.collider.gameObject);
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Purchase M4";



                    // Example: with 1200 cash, touching m4 leaves 200 in both temp_Cash and
                    // PlayerPrefs, so a later touch in this scene is checked against 200.
                    temp_Cash = temp_Cash - 1000;
                    PlayerPrefs.SetInt("total_Cash", temp_Cash);

                    GunPurchase.m4 = 1;
               
                    StartCoroutine(Wait());
                }

                else if (temp_Cash < 1000)
                {
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Insufficient Balance";
                  
                    StartCoroutine(Wait());
                }

            }
            if (hit.collider.gameObject.tag == "mp5")
            {
                Debug.Log(hit.collider.gameObject.name);
                if (temp_Cash >= 1500)
                {
                    Destroy(hit.collider.gameObject);
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Purchase MP5";

      

                    temp_Cash = temp_Cash - 1500;
                    PlayerPrefs.SetInt("total_Cash", temp_Cash);

                    // The mp5 tag sets the field named m5.
                    GunPurchase.m5 = 1;
                   
                    StartCoroutine(Wait());
                }

                else if (temp_Cash < 1500)
                {
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Insufficient Balance";
                 
                    StartCoroutine(Wait());
                }

            }

            if (hit.collider.gameObject.tag == "ak47")
            {
                Debug.Log(hit.collider.gameObject.name);
                if (temp_Cash >= 2500)
                {
                    Destroy(hit.collider.gameObject);
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Purchase AK47";

      

                    temp_Cash = temp_Cash - 2500;
                    PlayerPrefs.SetInt("total_Cash", temp_Cash);

                    GunPurchase.ak47 = 1;
                    
                    StartCoroutine(Wait());
                }

                else if (temp_Cash < 2500)
                {
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Insufficient Balance";

            
                    StartCoroutine(Wait());
                }
            }

            if (hit.collider.gameObject.tag == "sniper")
            {
                Debug.Log(hit.collider.gameObject.name);
                if (temp_Cash >= 5000)
                {
                    Destroy(hit.collider.gameObject);
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Purchase Sniper";

          
                    temp_Cash = temp_Cash - 5000;
                    PlayerPrefs.SetInt("total_Cash", temp_Cash);

                    GunPurchase.sniper = 1;
                  
                    StartCoroutine(Wait());
                }

                else if (temp_Cash < 5000)
                {
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Insufficient Balance";
                 
                   
                    StartCoroutine(Wait());
                }
            }


            if (hit.collider.gameObject.tag == "shotgun")
            {
                Debug.Log(hit.collider.gameObject.name);
                if (temp_Cash >= 3000)
                {
                    Destroy(hit.collider.gameObject);
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Purchase Shotgun";

                    temp_Cash = temp_Cash - 3000;
                    PlayerPrefs.SetInt("total_Cash", temp_Cash);

                    GunPurchase.shot = 1;
                
                    StartCoroutine(Wait());
                }

                else if (temp_Cash < 3000)
                {
                    purchase.SetActive(true);
                    purchase_Text.text = "You have Insufficient Balance";
                
                    StartCoroutine(Wait());
                }
            }
        }
    }


    /// <summary>
    /// Each call hides the panel two seconds after it started; overlapping calls are not cancelled,
    /// so an earlier one can hide a later message before that message's own two seconds pass.
    /// </summary>
    IEnumerator Wait()
    {
         yield return new WaitForSeconds(2);
         purchase.SetActive(false);
    }
}
