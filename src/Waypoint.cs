/*
 * Marks a scene position that WalkerWaypoint finds by the waypoint tag and matches on waypointId.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour
{
    public int waypointId;
    public bool killNpcForSpawn;
    public string nameNpc;
    public int saveId;
}
