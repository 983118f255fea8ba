/*
 * When a collider tagged Player enters this trigger, the main texture of the first material on the
 * SkinnedMeshRenderer of the player's fourth child is set to miltry.
 */
using UnityEngine;

public class Park_Point2 : MonoBehaviour {

    public Texture miltry;
    public GameObject player;
    GameObject playerCharacter;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetChild(3) is the fourth child by index. It is looked up again every frame, so player
        // needs at least four children from the first Update on.
        playerCharacter = player.transform.GetChild(3).gameObject;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            playerCharacter.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = miltry;
         }
    }
}
