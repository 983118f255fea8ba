/*
 * Raises the static box_fail flag when a PlayerCar-tagged collider enters this trigger while
 * Trafiic_Light.count is true, and hides cube at start when count is false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Box : MonoBehaviour
{
    GameObject box;
    public GameObject cube;
    /// <summary>
    /// Shared by every Box instance; each Start resets it to false.
    /// </summary>
    public static bool box_fail;

    // Use this for initialization
    void Start()
    {
        box_fail = false;
        if (Trafiic_Light.count == false)
        {
            cube.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider colid)
    {
        if (colid.gameObject.tag == "PlayerCar")
        {
            if (Trafiic_Light.count == true)
            {

                box_fail = true;
              
            }
        }

    }
}
