/*
 * Fills a UI image a little more each frame to show loading progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
        public Image img;
        //---------------------------------------------------------------------------------
        void Start()
        {
                Time.timeScale = 1;

        }

        //---------------------------------------------------------------------------------
        void Update()
        {
                // The amount grows per frame, not per second. At 60 frames per second it reaches
                // the full value of 1 after 200 frames, about 3.3 seconds, and Image keeps it
                // clamped there.
                img.fillAmount += 0.005f;
        }

        //---------------------------------------------------------------------------------

}
