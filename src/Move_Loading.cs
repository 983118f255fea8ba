/*
 * Spins this object around its z axis by speed degrees every frame.
 */
using UnityEngine;

public class Move_Loading : MonoBehaviour
{
    public float speed=-5f;
    void Start()
    {
        
    }

    void Update()
    {
        // The step is per frame, so the spin speeds up or slows with the frame rate.
        transform.Rotate(0, 0, speed);
    }
}
