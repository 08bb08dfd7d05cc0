// The start: does the engine's part for one level (makes its objects, links them as the editor
// would, runs frames) and prints what a player sees. Arguments: win or lose, and a plane number.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] args)
    {
        // Takes the first argument that starts with a digit as the plane; with none,
        // FirstOrDefault gives plane 0.
        Mission mission = Build(args.Where(a => char.IsDigit(a[0])).Select(int.Parse).FirstOrDefault());
        // Recorded before any frame runs, so the log at the end can list the objects that became
        // active during play.
        List<GameObject> closed = Host.Objects.Where(g => !g.activeSelf).ToList();
        // The first frame wakes every active object: Awake and OnEnable, then Start and Update.
        Host.Frame();
        Debug.Log("Player at " + mission._player.transform.position);
        Debug.Log("Levels: " + string.Join(", ", Object.FindObjectOfType<MissionButtonsArea>()._buttons.Select(b => b.GetComponent<Text>().text)));
        Object.FindObjectOfType<mgbtn>().MGN();
        // An argument such as "win" or "lose" matches a condition's lower-cased type and sets it
        // true, which raises its event because the status starts false.
        mission.GetComponents<MissionCondition>().Where(c => args.Contains(c.Type.ToString().ToLower())).ToList().ForEach(c => c.SetStatus(true));
        // Sixty frames at Time's fixed 1/60 s make one second of unscaled time, enough for a 0.5 s
        // fade of 30 steps.
        for (int i = 0; i < 60; i++)
        {
            Host.Frame();
        }
        Debug.Log("Opened: " + string.Join(", ", closed.Where(g => g.activeSelf).Select(g => g.name)));
        Debug.Log("Money on the win screen: " + mission._winScreen.GetComponent<Text>().text);
        Debug.Log("Saved gold: " + PlayerPrefs.GetInt("Gold"));
    }

    public static Mission Build(int plane)
    {
        GameManager manager = Make<GameManager>("GameManager");
        manager.CurrentPlane = plane;
        // Missions are numbered ten to a plane from one, so plane 2 gives mission 21; with the 65
        // infos below, planes 0 to 6 index in range.
        manager.CurrentMission = plane * 10 + 1;
        manager.gameObject.AddComponent<GameProgress>();
        manager.gameObject.AddComponent<Gold>();
        MissionInfoManager infos = manager.gameObject.AddComponent<MissionInfoManager>();
        // Indices 0 to 64, each titled by its index, with prizes 100, 50 and 30 for the three
        // objectives.
        infos._missionInfos = Enumerable.Range(0, 65).Select(i => new MissionInfo { _title = "Level " + i, _objective1Prize = 100, _objective2Prize = 50, _objective3Prize = 30 }).ToArray();
        manager.gameObject.AddComponent<AdsToggler>();
        ScreenFader fader = Make<ScreenFader>("ScreenFader");
        fader._canvasGroup = fader.gameObject.AddComponent<CanvasGroup>();
        // The interstitial object starts inactive; the tests read its active state after a win.
        Make<helper>("BigHouseAd").vgha = Make<vg_interstitial>("Interstitial", false).gameObject;
        Make<Achievements>("AchievementManager");
        Make<ZenmerexGames.Rateme.RatemeHandler>("RatemeHandler")._ratemeScreen = Make<Text>("RatemeScreen", false).gameObject;
        Make<MoreGamesManager>("MoreGamesManager");
        PopupActivator popups = Make<PopupActivator>("PopupActivator");
        popups._rateUsScreen = Make<Text>("RateUsScreen", false).gameObject;
        popups._videoPopup = Make<Text>("VideoPopup", false).gameObject;

        MissionButtonsArea area = Make<MissionButtonsArea>("MissionButtonsArea");
        area._gameManager = manager;
        area._missionInfoManager = infos;
        // Content becomes child 0 of the area, where the tests read its RectTransform's width.
        Make<RectTransform>("Content").transform.SetParent(area.transform);
        area.goldenLevels = new GameObject("GoldenLevels");
        area._buttons = Enumerable.Range(0, 10).Select(i => Make<Text>("MissionButton").gameObject.AddComponent<MissionButton>()).ToArray();
        Make<mgbtn>("MoreGamesButton");

        Mission mission = Make<Mission>("Mission");
        mission._player = Make<Rigidbody>("Player").gameObject;
        SoundManager sound = Make<SoundManager>("Engine");
        sound._engineSound = sound.gameObject.AddComponent<AudioSource>();
        sound.transform.SetParent(mission._player.transform);
        mission._spawnPoint = new GameObject("SpawnPoint").transform;
        mission._spawnPoint.position = new Vector3(10f, 0f, 5f);
        // Both screens start inactive, so the one later activated is found as the only active
        // MissionInfoScreen.
        mission._winScreen = Make<Text>("WinScreen", false).gameObject.AddComponent<MissionInfoScreen>();
        mission._loseScreen = Make<Text>("LoseScreen", false).gameObject.AddComponent<MissionInfoScreen>();
        mission.rateMe = true;
        mission.gameObject.AddComponent<MissionCondition>().Type = MissionCondition.ConditionType.WIN;
        mission.gameObject.AddComponent<MissionCondition>().Type = MissionCondition.ConditionType.LOSE;
        return mission;
    }

    static T Make<T>(string name, bool active = true) where T : Component, new()
    {
        GameObject made = new GameObject(name);
        // Set before AddComponent and before any frame, so no message is sent now; the next
        // Host.Frame wakes the object only if it is active.
        made.SetActive(active);
        return made.AddComponent<T>();
    }
}
