//A mission will be responsible for seeing what the player has to do, updating status.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Teleports the player to the spawn point on enable and wires every WIN or LOSE MissionCondition
/// on this GameObject to the end-of-mission sequence, which fades the screen, pays rewards and
/// shows the result screen.
/// </summary>
public class Mission : MonoBehaviour
{

    //This class will be responsible for the Win condition
    public event System.EventHandler<LandmarkMessageEvent> OnAddLandMark;
    public event System.EventHandler<LandmarkMessageEvent> OnRemoveLandMark;

    /// <summary>
    /// Packs the ID, position and objective type into a LandmarkMessageEvent; with no subscribers
    /// the message is built and dropped.
    /// </summary>
    public void AddLandMark(string ID, Vector3 position, MissionType type)
    {

        LandmarkMessageEvent message_event = new LandmarkMessageEvent();
        message_event.MarkID = ID;
        message_event.Objective = type;
        message_event.Position = position;

        if (OnAddLandMark != null)
        {
            Debug.Log("Dispatching landmark");
            OnAddLandMark(this, message_event);
        }

        
    }

    /// <summary>
    /// Only MarkID is filled in, so listeners must find the landmark to remove by its ID alone.
    /// </summary>
    public void RemoveLandMark(string ID)
    {
        LandmarkMessageEvent message_event = new LandmarkMessageEvent();
        message_event.MarkID = ID;

        if (OnRemoveLandMark != null)
        {
            Debug.Log("Dispatching landmark removal");
            OnRemoveLandMark(this, message_event);
        }
    }

    public GameObject _player;

    public Transform _spawnPoint;

    public MissionInfoScreen _winScreen;
    public MissionInfoScreen _loseScreen;

    public bool rateMe;

    void OnEnable()
    {
        Subscribe();
        // The player must have a Rigidbody, because the spawn pose is applied through it rather
        // than through the Transform.
        Rigidbody playerBody = _player.GetComponent<Rigidbody>();
        playerBody.MovePosition(_spawnPoint.position);
        playerBody.MoveRotation(_spawnPoint.rotation);
    }

    void OnDisable()
    {
        Unsubscribe();
    }

    /// <summary>
    /// Conditions of any other type are left unsubscribed.
    /// </summary>
    void Subscribe()
    {
        MissionCondition[] results = GetComponents<MissionCondition>();
        foreach(MissionCondition condition in results)
        {
            if (condition.Type == MissionCondition.ConditionType.WIN)
            {
                condition.ConditionStatusChanged += Win;
            }
            else if(condition.Type == MissionCondition.ConditionType.LOSE)
            {
                condition.ConditionStatusChanged += Lose;
            }
        }
    }

    /// <summary>
    /// Mirrors Subscribe so that OnDisable removes the same handlers and later condition changes no
    /// longer reach this mission.
    /// </summary>
    void Unsubscribe()
    {
        MissionCondition[] results = GetComponents<MissionCondition>();
        foreach (MissionCondition condition in results)
        {
            if (condition.Type == MissionCondition.ConditionType.WIN)
            {
                condition.ConditionStatusChanged -= Win;
            }
            else if (condition.Type == MissionCondition.ConditionType.LOSE)
            {
                condition.ConditionStatusChanged -= Lose;
            }
        }
    }

    /// <summary>
    /// The argument is ignored: any ConditionStatusChanged raised by a WIN condition ends the
    /// mission as a win, whatever value it carries.
    /// </summary>
    public void Win(bool win)
    {
        EndMission(true);
    }

    public void Lose(bool lose)
    {
        EndMission(false);
    }

    void EndMission(bool win)
    {
        StartCoroutine(EndMission_IE(win));
    }

    IEnumerator EndMission_IE(bool win)
    {
        //Stop the game

        ScreenFader Sf = FindObjectOfType<ScreenFader>();

        Sf.StartFadeIn();

        // Waits one frame at a time until the fader reports the fade-in is done, so the game
        // pauses only once the screen is covered.
        while (!Sf.FadingInDone)
        {
            yield return null;
        }


        GameManager gameman = FindObjectOfType<GameManager>();
        gameman.PauseGame();

        MissionInfoScreen endScreen;


        //Give Gold, and open endscreen
        if (win)
        {

            // The counter climbs by one per win and stops at 2, so the interstitial is shown once:
            // going from 1 to 2 activates it, and later wins skip this block.
            if(PlayerPrefs.GetInt("MissionCountPlayed") != 2)
            {
                PlayerPrefs.SetInt("MissionCountPlayed", PlayerPrefs.GetInt("MissionCountPlayed") + 1);
                if(PlayerPrefs.GetInt("MissionCountPlayed") == 2)
                {
                    GameObject.Find("BigHouseAd").GetComponent<helper>().vgha.SetActive(true);
                    GameObject.Find("BigHouseAd").GetComponent<helper>().vgha.GetComponent<vg_interstitial>().ShowBanner();
                }
            }

            endScreen = _winScreen;

            // Star 0 is granted on every win, star 2 only when the mission was not restarted, and
            // star 1 is not set here.
            gameman.GetProgress().UnlockStar(gameman.CurrentMission, 0);

            if (!gameman.DidRestart)
            {
                gameman.GetProgress().UnlockStar(gameman.CurrentMission, 2);
            } 

            // With prizes of 100 and 50, a first-try win adds 150 gold and a restarted win adds
            // 100.
            gameman.GetComponent<Gold>().Add(gameman.CurrentMissionInfo._objective1Prize + (gameman.DidRestart ? 0 : gameman.CurrentMissionInfo._objective3Prize));
            gameman.Victories++;

            // Sums the prizes of all stars now unlocked, including star 1 and stars from earlier
            // runs, so the shown amount can exceed the gold just added.
            int totalMoney = 0;
            if (gameman.GetProgress().IsStarUnlocked(gameman.CurrentMission, 0))
            {
                totalMoney += gameman.CurrentMissionInfo._objective1Prize;
            }
            if (gameman.GetProgress().IsStarUnlocked(gameman.CurrentMission, 1))
            {
                totalMoney += gameman.CurrentMissionInfo._objective2Prize;
            }
            if (gameman.GetProgress().IsStarUnlocked(gameman.CurrentMission, 2))
            {
                totalMoney += gameman.CurrentMissionInfo._objective3Prize;
            }


            endScreen.AddMoneyEffect(totalMoney);

            GameObject.Find("AchievementManager").GetComponent<Achievements>().OnLevelComplete();
        }
        //disable car, and open fail screen
        else
        {
            endScreen = _loseScreen;
            // The player may have no SoundManager in its children, so the death sound is played
            // only when one is found.
            SoundManager soundman = _player.GetComponentInChildren<SoundManager>();
            if (soundman != null)
            {
                soundman.Death(false);
            }
        }
        string missionName = gameman.CurrentMissionInfo._title;
        AnalyticEvents.Mission(missionName, MissionAction.Ended, win ? MissionResult.Success : MissionResult.Failure);

        // The end screen gets the current mission info before it is activated.
        endScreen._missionInfo = gameman.CurrentMissionInfo;

        endScreen.gameObject.SetActive(true);
        // Deactivating this GameObject runs OnDisable, which unsubscribes from the conditions.
        gameObject.SetActive(false);


        if(rateMe) {
            GameObject.Find("RatemeHandler").GetComponent<ZenmerexGames.Rateme.RatemeHandler>().ShowNow();    
        }
        
        // Fading out uncovers the activated end screen.
        Sf.StartFadeOut();
    }



    IEnumerator Restart()
    {
        yield return new WaitForSeconds(5f);
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }



}
