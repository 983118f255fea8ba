/*
 * Keeps this minimap camera above the player at a fixed height, looking down and turning with the
 * player's heading.
 */
using UnityEngine;

public class Minimap : MonoBehaviour
{
    
    public Transform player;
    void Start()
    {
        
    }

    
    /// <summary>
    /// LateUpdate runs after the player's movement for this frame, so the map never trails by a
    /// frame.
    /// </summary>
    void LateUpdate()
    {
        Vector3 newpos = player.position;
        newpos.y = transform.position.y;
        transform.position = newpos;

        // Pitch 90 points the view straight down. Copying only the yaw makes the map rotate as the
        // player turns.
        transform.rotation = Quaternion.Euler(90f, player.eulerAngles.y, 0f);
    }
}
