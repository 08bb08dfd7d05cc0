/*
 * Holds the current plane and mission, a restart flag and a victory count kept in PlayerPrefs, and
 * counts one launch each time it wakes.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int CurrentMission;

    public int CurrentPlane;

    public bool DidRestart;

    public int Victories
    {
        get { return PlayerPrefs.GetInt("Victories"); }
        set { PlayerPrefs.SetInt("Victories", value); }
    }

    public MissionInfo CurrentMissionInfo
    {
        // Throws unless CurrentMission is a valid index into the sibling MissionInfoManager's
        // array.
        get { return GetComponent<MissionInfoManager>()._missionInfos[CurrentMission]; }
    }

    void Awake()
    {
        PlayerPrefsHelper.CountExecution();
    }

    public void PauseGame()
    {
        Time.timeScale = 0f;
    }

    public GameProgress GetProgress()
    {
        return GetComponent<GameProgress>();
    }
}
