/*
 * Switches the player from on foot to driving when a Player-tagged collider enters this trigger.
 * The trigger swaps the character, camera and driver objects at once. A four-second coroutine then
 * hands control to the RCC car controller and shows its camera and canvas. Start keeps the
 * controller disabled until that point, and the static triger flag records that the switch has
 * begun.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Car_DoorOpen : MonoBehaviour
{

    public GameObject player;
    public GameObject player2;
    public GameObject playermain;
    public GameObject rcccamera;
    public GameObject rccCanvas;
    public GameObject playerCanvas;
    public GameObject DriverIn;
    public GameObject DriverOut;
    public GameObject PlayerCar;
    private RCC_CarControllerV3 rcc;
    public GameObject mainCamra;
    public GameObject cube1;

    GameObject clone, effect ,weapon,cb;

    public static bool triger;

    BoxCollider box_Collider;
    public GameObject cube_Box_Collider;

    // Use this for initialization
    void Start()
    {
        rcc = PlayerCar.GetComponent<RCC_CarControllerV3>();
        rcc.enabled = false;
        triger = false;
        box_Collider = cube_Box_Collider.GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        // Finds runs every frame, so the RCC steering settings are forced off again and again, and
        // the three name lookups repeat each frame.
        Finds();
    }

    public void Finds()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = false;

        clone = GameObject.Find("Player Character Model(Clone)");
        effect = GameObject.Find("FPS Effects");
        weapon = GameObject.Find("FPS Weapons");

    }
    void OnTriggerEnter(Collider colid)
    {
        if (colid.gameObject.tag == "Player")
        {
            box_Collider.enabled = false;
            player.SetActive(false);
            mainCamra.SetActive(true);
            DriverIn.SetActive(true);
            playermain.SetActive(false);
            DriverOut.SetActive(false);
            player2.SetActive(false);
            triger = true;
            // The coroutine is started by its name, so the method must keep the name Wait. The
            // driving hand-off happens only after its delay.
            StartCoroutine("Wait");

        }



    }
    IEnumerator Wait()
    {

        yield return new WaitForSeconds(4);
        
        rcccamera.SetActive(true);
        playerCanvas.SetActive(false);
        rccCanvas.SetActive(true);
        rcc.enabled = true;
        mainCamra.SetActive(false);
        cube1.SetActive(true);
    }
}
