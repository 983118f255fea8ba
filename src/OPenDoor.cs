/*
 * Opens Door by enabling its Animator the first time an object tagged "PlayerCar" enters this
 * trigger.
 */
using UnityEngine;

public class OPenDoor : MonoBehaviour
{
        public GameObject Door;

    void Start()
    {
        
    }

  
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            // The Animator is never disabled again here, so the door animation starts once and
            // stays running.
            Door.GetComponent<Animator>().enabled = true;

        }

    }
}
