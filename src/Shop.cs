/*
 * Moves the player from driving into an on-foot store and back out. When the player car enters the
 * trigger, the car's Rigidbody is frozen and a cover image fades in. Two seconds later Wait turns
 * off the CameraControl modes, the vehicle camera, the vehicle canvas and cam1 to cam4, and turns
 * on the on-foot character, the first-person objects and the exit button at a fixed position.
 * ExitStore runs the reverse through Wait1 after the same fade. Update releases the car and hides
 * cylinder whenever GunSeletion.plyr is raised.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    public GameObject player;
    public GameObject player2;
    public GameObject pic;
    public GameObject mainCamra;
    public Image img;
    public GameObject image;
    public GameObject cylinder;
    public static bool count;
    public GameObject playerman;
    public GameObject playercam;
    public GameObject rcccam;
    public GameObject rcccanvas;
    public GameObject fpscanvas;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject cam4;
    GameObject effect;
    GameObject weapon;
    GameObject plyr_clone;

    CameraControl cameraControl;
    public GameObject camera;


    public GameObject exit_btn;
    public GameObject text;
    // Use this for initialization
    void Start()
    {
        count = false;
        // GameObject.Find returns only active objects and matches by exact name. These three must
        // therefore be active when Start runs, or Wait will fail when it tries to re-enable them.
        plyr_clone = GameObject.Find("Player Character Model(Clone)");
        effect = GameObject.Find("FPS Effects");
        weapon = GameObject.Find("FPS Weapons");
        cameraControl = camera.GetComponent<CameraControl>();
    }

    // Update is called once per frame
    void Update()
    {
        // The shared static flag is cleared right after it is handled, so each time it is raised,
        // the car is released and cylinder hidden just once.
        if (GunSeletion.plyr == true)
        {
            player.GetComponent<Rigidbody>().isKinematic = false;
            GunSeletion.plyr = false;
            cylinder.SetActive(false);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            player.GetComponent<Rigidbody>().isKinematic = true;
            pic.SetActive(true);
            img.canvasRenderer.SetAlpha(0);
            img.CrossFadeAlpha(1f, 2f, false);
            mainCamra.SetActive(true);
            // The coroutine is started by its name string, so it is looked up at run time rather
            // than checked by the compiler.
            StartCoroutine("Wait");
        }
    }
    /// <summary>
    /// The swap happens under the opaque image at 2 s, followed by a 5 s fade out. At 3 s the cover
    /// is removed and text is shown. At 4 s mainCamra and text are switched off.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);

        cameraControl.allowFirstPerson = false;
        cameraControl.allowThirdPerson = false;
        cameraControl.thirdPersonActive = false;
        
        player2.SetActive(true);
        playerman.SetActive(true);
        playercam.SetActive(true);
        rcccam.SetActive(false);
        rcccanvas.SetActive(false);
        plyr_clone.SetActive(true);
        effect.SetActive(true);
        weapon.SetActive(true);
        fpscanvas.SetActive(true);
        exit_btn.SetActive(true);
        cam1.SetActive(false);
        cam2.SetActive(false);
        cam3.SetActive(false);
        cam4.SetActive(false);
        img.canvasRenderer.SetAlpha(1);
        img.CrossFadeAlpha(0f, 5f, false);
        // player2 is always placed at the same world point with zero rotation, whatever position
        // it had before.
        player2.transform.position = new Vector3(-530.76f, 23.09f, 162.4f);
        player2.transform.rotation = Quaternion.Euler(0, 0, 0);
        yield return new WaitForSeconds(1);
        pic.SetActive(false);
        text.SetActive(true);
        yield return new WaitForSeconds(1);
        mainCamra.SetActive(false);
        text.SetActive(false);
    }
    public void ExitStore()
    {
        pic.SetActive(true);
        img.canvasRenderer.SetAlpha(0);
        img.CrossFadeAlpha(1f, 2f, false);
        StartCoroutine(Wait1());
    }
    /// <summary>
    /// This mirrors Wait. After the 2 s fade-in the car can move again, all three camera options
    /// are turned back on, and the on-foot objects are hidden.
    /// </summary>
    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(2);
        player.GetComponent<Rigidbody>().isKinematic = false;

        cameraControl.allowFirstPerson = true;
        cameraControl.allowThirdPerson = true;
        cameraControl.thirdPersonActive = true;

        player2.SetActive(false);
        playerman.SetActive(false);
        playercam.SetActive(false);
        rcccam.SetActive(true);
        rcccanvas.SetActive(true);
        fpscanvas.SetActive(false);
        exit_btn.SetActive(false);
        img.canvasRenderer.SetAlpha(1);
        img.CrossFadeAlpha(0f, 5f, false);
        pic.SetActive(false);
    }
}
