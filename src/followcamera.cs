/*
 * Keeps the camera behind and above target, easing its yaw and height toward the target's each
 * frame, then looking at target.
 */
using UnityEngine;

public class followcamera : MonoBehaviour {
    public Transform target;
    public float distance = 15.0f;
    public float height = 5.0f;
    public float heightDamping = 3.0f;
    public float rotationDamping = 3.0f;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (target)
        {
            float wantedRotationAngle = target.eulerAngles.y;
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;

            // Each frame covers a fraction equal to damping times deltaTime of the remaining gap;
            // at 60 frames per second and a damping of 3.0 that is 0.05, a twentieth of the gap.
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);


            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            Vector3 pos = target.position;
            // Only yaw is followed, so the target's pitch and roll never tilt the offset.
            pos -= currentRotation * Vector3.forward * distance;
            pos.y = currentHeight;

            transform.position = pos;
            transform.LookAt(target);


        }
    }
}
