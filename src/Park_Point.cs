/*
 * Parking trigger. When an object tagged "PlayerCar" enters, it freezes the player's Rigidbody,
 * shows pic, fades img in over two seconds and activates playr_clon. Wait then enables cam, fades
 * img out over five seconds and hides pic. Two seconds after that, it disables rcc and sets the
 * static count to true. Start resets count to false each time the scene starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Park_Point: MonoBehaviour {
        /// <summary>
        /// Static, so it can be read through the class without a reference to this object. It is
        /// only set to true four seconds after the trigger.
        /// </summary>
        public static bool count;
        public GameObject park_txt;
        public GameObject rcc;
        public GameObject player;
        public GameObject pic;
        public GameObject cam;
        public Image img;
        public GameObject playr_clon;

    void Start()
    {
                count = false;
    }

   
    void Update()
    {
        
    }

        private void OnTriggerEnter(Collider other)
        {
                if (other.gameObject.tag == "PlayerCar")
                {
                        
                        // A kinematic Rigidbody ignores physics forces, so the car stops
                        // responding to collisions and gravity.
                        player.GetComponent<Rigidbody>().isKinematic = true;
                        pic.SetActive(true);
                        // Setting alpha to 0 first makes CrossFadeAlpha start from fully
                        // transparent rather than from the image's current alpha.
                        img.canvasRenderer.SetAlpha(0.0f);
                        img.CrossFadeAlpha(1, 2, false);
                        playr_clon.SetActive(true);
                        StartCoroutine(Wait());
                      
                }
        }

        IEnumerator Wait()
        {
                // Matches the two-second fade-in, so the image is fully shown when the fade-out
                // begins.
                yield return new WaitForSeconds(2);
                cam.SetActive(true);
                img.canvasRenderer.SetAlpha(1.0f);
                img.CrossFadeAlpha(0, 5, false);
                pic.SetActive(false);
                
                yield return new WaitForSeconds(2);
                // This runs two seconds after the fade-out starts, while the five-second fade is
                // still in progress.
                rcc.SetActive(false);
                count = true;

        }
}
