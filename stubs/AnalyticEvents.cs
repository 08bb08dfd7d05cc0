// Stand-in for the analytics service: not rebuilt here, it only logs.
using UnityEngine;

public enum MissionAction { Ended }

public enum MissionResult { Success, Failure }

public static class AnalyticEvents
{
    public static void Mission(string name, MissionAction action, MissionResult result)
    {
        Debug.Log("Analytics: " + name + " " + action + " " + result);
    }
}
