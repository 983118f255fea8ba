/*
 * Ends a drive and puts the on-foot player back at a level-specific spot. When an object tagged
 * PlayerCar first enters this trigger, the car controller and its camera are switched off, the
 * main camera and DriverOut are shown, and the static triger flag is set. Six seconds later, Wait
 * reads Levels.Level_counter. For levels 3 to 7, 9 and 10 it moves player2 to fixed coordinates,
 * turns it, and activates the first-person objects while hiding the car cameras and canvas. Awake
 * must run before the trigger because it caches the controller taken from PlayerCar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DroopPoint : MonoBehaviour
{

    public GameObject player;
    public GameObject player2, fpscamera;
    public GameObject cam1, cam2, cam3, cam4;
    public GameObject playermain;
    public GameObject rcccamera;
    public GameObject rccCanvas;
    public GameObject playerCanvas;
    public GameObject DriverIn;
    public GameObject DriverOut;
    public GameObject PlayerCar;
    private RCC_CarControllerV3 rcc;
    public GameObject mainCamra;
    public GameObject cube;
    public GameObject effect;
    public GameObject weapon;
    GameObject clone;
    GameObject playerCharacterModel;
    bool pC;
    /// <summary>
    /// Starts true so the first PlayerCar entry is accepted; this class never sets it back to true.
    /// </summary>
    bool once = true;
    /// <summary>
    /// Static, so it is shared by every DroopPoint and is separate from Car_DoorOpen.triger; Awake
    /// resets it to false.
    /// </summary>
    public static bool triger;

    // Use this for initialization
    void Awake()
    {

        // If PlayerCar lacks an RCC_CarControllerV3, rcc stays null and the trigger handler fails
        // when it tries to disable it.
        rcc = PlayerCar.GetComponent<RCC_CarControllerV3>();

        clone = GameObject.Find("Player Character Model(Clone)");
        playerCharacterModel = GameObject.FindGameObjectWithTag("PlayerCharacter");
        triger = false;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar" && once)
        {
            // A kinematic Rigidbody is no longer moved by forces, so player stays put during the
            // swap; this class never clears the setting.
            player.GetComponent<Rigidbody>().isKinematic = true;
            mainCamra.SetActive(true);
            rcccamera.SetActive(false);
            DriverOut.SetActive(true);
            triger = true;
            rcc.enabled = false;
            // Only the first entry starts Wait, so the placement runs once.
            once = false;
            StartCoroutine(Wait());

        }
    }
    IEnumerator Wait()
    {
        // Level_counter is read after the delay, so a change during those six seconds decides the
        // placement. A level with no branch below, such as 8, leaves the scene as the trigger set
        // it: main camera on and car controller off.
        yield return new WaitForSeconds(6);

        if (Levels.Level_counter == 3)
        {
            player2.transform.position = new Vector3(-633.85f, 23.400f, 14.48f);
            // Copies this trigger's rotation and overrides only the yaw. For example, a trigger
            // rotated (5, 90, 0) gives player2 (5, 0, 0), so pitch and roll carry over.
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player2.transform.rotation = Quaternion.Euler(rot);
            // Every level branch repeats the same toggles: it hides the main camera, driver
            // objects, car cameras, car canvas, cube and cam1 to cam4, and shows playermain,
            // player2, fpscamera and playerCanvas.
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);

        }
        if (Levels.Level_counter == 4)
        {
            player2.transform.position = new Vector3(-595.9f, 23.4f, 282.99f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }
        if (Levels.Level_counter == 5)
        {
            player2.transform.position = new Vector3(-658.22f, 23.120f, -90.42f);
            Vector3 rot = transform.rotation.eulerAngles;
            // Level 5 turns player2 to yaw 180 instead of 0, as levels 7 and 10 also do.
            rot.y = 180;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }
        if (Levels.Level_counter == 6)
        {
            player2.transform.position = new Vector3(-494.33f, 23.534f, 277.670f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }
        if (Levels.Level_counter == 7)
        {
            // Levels 7 and 10 use the same position and yaw, so both branches give the same
            // result.
            player2.transform.position = new Vector3(-312.81f, 32.9f, 140.01f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }
        // There is no branch for 8. The checks are separate ifs, but Level_counter can match at
        // most one of them.
        if (Levels.Level_counter == 9)
        {
            player2.transform.position = new Vector3(-927.61f, 21.809f, -0.010f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }
        if (Levels.Level_counter == 10)
        {
            player2.transform.position = new Vector3(-312.81f, 32.9f, 140.01f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            player2.transform.rotation = Quaternion.Euler(rot);
            mainCamra.SetActive(false);
            DriverIn.SetActive(false);
            playermain.SetActive(true);
            player2.SetActive(true);
            fpscamera.SetActive(true);
            DriverOut.SetActive(false);
            playerCanvas.SetActive(true);
            rcccamera.SetActive(false);
            rccCanvas.SetActive(false);
            cube.SetActive(false);
            cam1.SetActive(false);
            cam2.SetActive(false);
            cam3.SetActive(false);
            cam4.SetActive(false);
        }


    }
}
