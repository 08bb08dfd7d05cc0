/*
 * Event data for a landmark: its id, objective kind and position.
 */
using UnityEngine;

public class LandmarkMessageEvent : System.EventArgs
{
    public string MarkID;
    public MissionType Objective;
    public Vector3 Position;
}
