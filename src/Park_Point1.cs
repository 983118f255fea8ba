/*
 * Sets the static count to true once an object tagged "Player" enters this trigger. Start resets
 * it to false each time the scene starts.
 */
using UnityEngine;

public class Park_Point1 : MonoBehaviour {
        public static bool count;

    void Start()
    {
                count = false;
    }

   
    void Update()
    {
        
    }

        private void OnTriggerEnter(Collider other)
        {
                if (other.gameObject.tag == "Player")
                {
                        count = true;

                }
        }
}
