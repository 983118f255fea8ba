/*
 * Plays a door-open animation: Start caches the Animator on the object tagged PlayerCharacter, and
 * a Player-tagged collider entering this trigger sets that Animator's DoorOpen bool.
 */
using UnityEngine;

public class CarInAndOut : MonoBehaviour
{
    GameObject playerCharacter;
    Animator animDoorOpen;
    Animator animPlayerDoorOpen;
    // Use this for initialization

    void Start()
    {
        Time.timeScale = 1;
        // If no object carries the PlayerCharacter tag, this lookup returns null and the next line
        // throws.
        playerCharacter = GameObject.FindGameObjectWithTag("PlayerCharacter");
        animPlayerDoorOpen = playerCharacter.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            print("Trigger");
            PlayerDoorOpen();
        }
    }
    public void PlayerDoorOpen()
    {
        animPlayerDoorOpen.SetBool("DoorOpen", true);
    }
}
