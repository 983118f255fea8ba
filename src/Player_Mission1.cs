/*
 * Plays a mission cutscene with fades. When the player car enters the trigger, the player is
 * frozen and pic's image fades in. Wait then swaps the vehicle canvas for the cutscene camera and
 * the clone objects, and shows the dialogue panel. Ok reverses this through Wait1 with another
 * fade, and releases the player. A Player-tagged collider instead shows message for two seconds.
 * Leaving the trigger in the car swaps player_Bos for destination.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Player_Mission1 : MonoBehaviour
{
    public GameObject player_Bos;
    public GameObject destination;
    public GameObject panel;
    public GameObject txt;
    public GameObject player;
    public GameObject pic;
    public GameObject player_clon;
    public GameObject camra;
    public GameObject bos_clon;
    public GameObject rcc_canvas;
    public GameObject message;
    public GameObject txt_player;
    bool boss;
    public Image img;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
        if (boss == true)
        {
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            player.GetComponent<Rigidbody>().isKinematic = true;
            pic.SetActive(true);
            // Setting alpha to 0 first makes CrossFadeAlpha fade in from fully clear over 2
            // seconds. With ignoreTimeScale false, the fade follows Time.timeScale.
            img.canvasRenderer.SetAlpha(0);
            img.CrossFadeAlpha(1f, 2f, false);
            StartCoroutine(Wait());
        }
        if(other.gameObject.tag =="Player")
        {
            message.SetActive(true);
            StartCoroutine(Wait_Sms());
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            player_Bos.SetActive(false);
            destination.SetActive(true);
        }
    }
    /// <summary>
    /// Timing measured from the trigger: at 2 s the objects swap while the image is opaque and then
    /// start a 5 s fade out. At 3 s the panel and txt appear. At 11 s txt is replaced by
    /// txt_player.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        rcc_canvas.SetActive(false);
        camra.SetActive(true);
        player_clon.SetActive(true);
        bos_clon.SetActive(true);
        pic.SetActive(false);
        img.canvasRenderer.SetAlpha(1);
        img.CrossFadeAlpha(0f, 5f, false);
        yield return new WaitForSeconds(1);
        panel.SetActive(true);
        txt.SetActive(true);
        yield return new WaitForSeconds(8);
        txt.SetActive(false);
        txt_player.SetActive(true);
    }
    public void Ok()
    {
        panel.SetActive(false);
        txt_player.SetActive(false);
        pic.SetActive(true);
        img.canvasRenderer.SetAlpha(0);
        img.CrossFadeAlpha(1f, 2f, false);
        player.GetComponent<Rigidbody>().isKinematic = false;
        StartCoroutine(Wait1());
    }
    /// <summary>
    /// After 3 s, by which time the 2 s fade-in from Ok has covered the screen, the cutscene
    /// objects are switched off and the vehicle canvas comes back before the image fades out.
    /// </summary>
    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(3);
        camra.SetActive(false);
        player_clon.SetActive(false);
        bos_clon.SetActive(false);
        rcc_canvas.SetActive(true);
        pic.SetActive(false);
        img.canvasRenderer.SetAlpha(1);
        img.CrossFadeAlpha(0f, 5f, false);
    }
    IEnumerator Wait_Sms()
    {
        yield return new WaitForSeconds(2);
        message.SetActive(false);
    }
}
