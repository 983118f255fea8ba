using UnityEngine;

public class Park_Point3 : MonoBehaviour {

    public static bool count;
	// Use this for initialization
	void Start () {
        // Static, so it survives scene loads; Start clears it and only a PlayerCar entry sets it
        // again.
        count = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            count = true;
        }
    }
}
