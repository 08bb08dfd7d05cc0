/*
 * Holds the mission infos that GameManager.CurrentMissionInfo indexes by mission number.
 */
using UnityEngine;

public class MissionInfoManager : MonoBehaviour
{
    public MissionInfo[] _missionInfos;
}
