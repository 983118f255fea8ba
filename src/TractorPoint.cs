using UnityEngine;

/// <summary>
/// Marker that follows the Tractor on the XZ plane at a fixed height of 520. It copies the full
/// rotation, tilt included.
/// </summary>
public class TractorPoint : MonoBehaviour {

    public GameObject Tractor;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        transform.position = new Vector3(Tractor.transform.position.x, 520f, Tractor.transform.position.z);

        transform.rotation = Tractor.transform.rotation;

	}
}
