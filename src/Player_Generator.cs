using UnityEngine;

public class Player_Generator : MonoBehaviour {
    public GameObject FPSMain;
	// Use this for initialization
	void Start () {
        // One FPSMain copy is spawned at this object's position and rotation when the scene
        // starts.
        Instantiate(FPSMain, transform.position, transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
