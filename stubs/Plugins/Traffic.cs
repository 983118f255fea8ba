// Stand-in for the radar and traffic plugins (RadarSystem, WaypointMover): only the members that
// src/ calls. A vehicle does not drive; it keeps its state where it can be shown.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}

public class WaypointMover : MonoBehaviour
{
    public bool paused;
    public bool moving;

    public void Pause() => paused = true;

    /// <summary>Moves on along the waypoints unless the vehicle is paused.</summary>
    public void Move_Vehicle() => moving = !paused;
}
