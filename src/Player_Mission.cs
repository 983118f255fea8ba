/*
 * Runs a mission stop. When the player car enters the trigger, the player's Rigidbody is made
 * kinematic and a panel with text appears. Ok hides both and lets physics move the body again.
 * Leaving the trigger in the car swaps player_Bos for destination.
 */
using UnityEngine;

public class Player_Mission : MonoBehaviour
{
    public GameObject player_Bos;
    public GameObject destination;
    public GameObject panel;
    public GameObject txt;
    public GameObject player;
    bool boss;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        if (boss == true)
        {
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            // A kinematic body is not moved by physics, so the car stays put while the panel is
            // open.
            player.GetComponent<Rigidbody>().isKinematic = true;
            panel.SetActive(true);
            txt.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "PlayerCar")
        {
            player_Bos.SetActive(false);
            destination.SetActive(true);
        }
    }
    public void Ok()
    {
        boss = true;
        panel.SetActive(false);
        txt.SetActive(false);
        player.GetComponent<Rigidbody>().isKinematic = false;
    }
}
