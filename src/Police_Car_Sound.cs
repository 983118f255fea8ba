using UnityEngine;

public class Police_Car_Sound : MonoBehaviour {

    public GameObject sound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // The sound object stays active only while this object overlaps a collider tagged Sound.
        if(other.gameObject.tag == "Sound")
        {
            sound.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Sound")
        {
            sound.SetActive(false);
        }
    }
}
