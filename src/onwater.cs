using UnityEngine;

/// <summary>
/// Sets the static fail flag on a collision with an object tagged Accident. This script never sets
/// it back to false.
/// </summary>
public class onwater : MonoBehaviour {

    public static bool fail = false;


    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision other)
    {
       
       if (other.gameObject.tag == "Accident")
        {
            fail = true;

           
        }
    }
}
