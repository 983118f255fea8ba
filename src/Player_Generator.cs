using UnityEngine;

public class Player_Generator : MonoBehaviour {
    public GameObject FPSMain;
	// Use this for initialization
	void Start () {
        // One FPSMain copy is spawned at this object's position and rotation when the scene
        // starts.
        GameObject p = Instantiate(FPSMain, transform.position, transform.rotation) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
