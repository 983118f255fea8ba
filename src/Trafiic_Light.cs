/*
 * Drives a traffic light from trigger entries. A PlayerCar turns it red with sound and runs a
 * timed red, yellow, green cycle in Wait. A Traffic vehicle gets Pause and Move_Vehicle calls on
 * its WaypointMover, and the light stays red until Turn_Green runs five seconds later. The static
 * count flag is true while the player's red phase runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trafiic_Light : MonoBehaviour {

    public GameObject red, green, yellow, red_sound, cube, red_txt;
    public static bool trig_Check;
    WaypointMover way;
   public static bool count = false;
    GameObject traffic;
  
    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
        count = false;
      
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "PlayerCar")
        {


            red_sound.SetActive(true);
            red.SetActive(true);
            green.SetActive(false);
           
            StartCoroutine(Wait());

        }

        if (other.gameObject.tag == "Traffic")
        {
           
            // Requires a WaypointMover on the Traffic-tagged object.
            other.gameObject.GetComponent<WaypointMover>().Pause();
            other.gameObject.GetComponent<WaypointMover>().Move_Vehicle();
            red.SetActive(true);
            green.SetActive(false);

            Invoke("Turn_Green", 5);

        }

    }

    void Turn_Green()
    {
        trig_Check = false;
        red.SetActive(false);
        green.SetActive(true);
    }
    
    /// <summary>
    /// Timing is red for 5 seconds, then yellow for 1.5, then green, 6.5 seconds in total; cube is
    /// shown only over that span.
    /// </summary>
    IEnumerator Wait()
    {
        if (red.activeInHierarchy)
        {
            count = true;
            cube.SetActive(true);
        }

        yield return new WaitForSeconds(5);
        red.SetActive(false);
        yellow.SetActive(true);
        red_sound.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        yellow.SetActive(false);
        green.SetActive(true);


        if (green.activeInHierarchy)
        {
            count = false;
            cube.SetActive(false);
            if (traffic != null)
            {
                traffic.GetComponent<WaypointMover>().enabled = true;
            }
        }
       
    }


}
