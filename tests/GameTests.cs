/*
 * Builds the example level afresh for each test, runs frames on the Host and checks screens, saved
 * PlayerPrefs values and logged lines. Load wipes the Host's objects before building, and Play
 * wins or loses mission 1 of plane 0 and then runs 60 frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    private readonly System.IO.StringWriter _log = new();

    public GameTests()
    {
        // Debug.Log writes to the console, so the asserts on log text read this writer.
        System.Console.SetOut(_log);
        PlayerPrefs.DeleteAll();
    }

    // An odd launch unless asked, so PopupActivator's once-a-run flags stay unset.
    private Mission Load(int plane, int launches = 0)
    {
        // Awake in the first frame adds one, so the default 0 launches leaves an ExecutionCount of
        // 1.
        PlayerPrefs.SetInt("ExecutionCount", launches);
        Host.Clear();
        Mission mission = Example.Build(plane);
        Host.Frame();
        return mission;
    }

    private string Play(string result, bool restart = false)
    {
        Mission mission = Load(0);
        Find<GameManager>().DidRestart = restart;
        mission.GetComponents<MissionCondition>().First(c => c.Type.ToString() == result).SetStatus(true);
        for (int i = 0; i < 60; i++)
        {
            Host.Frame();
        }
        return Find<MissionInfoScreen>().gameObject.name + " " + Find<MissionInfoScreen>().GetComponent<Text>().text;
    }

    private T Find<T>() => Object.FindObjectOfType<T>();

    [Fact]
    public void Win()
    {
        // 130 and later 180 are sums of level 1's prizes from Example.Build: 100 + 30 and 100 + 50
        // + 30.
        Assert.Equal("WinScreen 130", Play("WIN"));
        Assert.True(Find<Mission>() == null && Time.timeScale == 0f && Find<GameProgress>().IsStarUnlocked(1, 2));
        // The player is expected at the spawn point's x of 10, and the prize is expected to be
        // added to Gold.
        Assert.Equal((10f, 130), (Find<Rigidbody>().transform.position.x, PlayerPrefs.GetInt("Gold")));
        Assert.Contains("level complete\nAnalytics: Level 1 Ended Success", _log.ToString());
        Assert.True(Find<ZenmerexGames.Rateme.RatemeHandler>()._ratemeScreen.activeSelf);
    }

    [Fact]
    public void Lose()
    {
        Assert.Equal("LoseScreen ", Play("LOSE"));
        Assert.True(Find<SoundManager>()._engineSound.mute);
        Assert.Contains("Ended Failure", _log.ToString());
    }

    [Fact]
    public void WinRules()
    {
        // A restart is expected to pay only the first prize, unlock no second star and leave the
        // interstitial inactive.
        Play("WIN", restart: true);
        Assert.False(Find<GameProgress>().IsStarUnlocked(1, 2) || GameObject.Find("Interstitial") != null);
        Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
        Find<GameProgress>().UnlockStar(1, 1);
        Assert.Equal("WinScreen 180", Play("WIN"));
        Assert.NotNull(GameObject.Find("Interstitial"));
        // PlayerPrefs carry over from the plays above, since only the constructor clears them.
        Play("WIN");
        Assert.Null(GameObject.Find("Interstitial"));
    }

    [Fact]
    public void Landmarks()
    {
        Mission mission = Load(0);
        LandmarkMessageEvent added = null, removed = null;
        mission.OnAddLandMark += (_, message) => added = message;
        mission.OnRemoveLandMark += (_, message) => removed = message;
        mission.AddLandMark("gate", new Vector3(1f, 2f, 3f), MissionType.Bonus);
        mission.RemoveLandMark("gate");
        Assert.Equal(("gate", new Vector3(1f, 2f, 3f), MissionType.Bonus, "gate"), (added.MarkID, added.Position, added.Objective, removed.MarkID));
    }

    [Theory]
    [InlineData(2, 21, 3800f, false)]
    [InlineData(5, 55, 18700f, true)]
    public void LevelSelect(int plane, int first, float width, bool golden)
    {
        // Plane 2 gives mission 21 and buttons titled Level 21 to 30; each row also gives the
        // content width and whether the golden marker is active.
        Load(plane);
        MissionButtonsArea area = Find<MissionButtonsArea>();
        Assert.Equal(Enumerable.Range(first, 10).Select(i => "Level " + i), area._buttons.Select(b => b.GetComponent<Text>().text));
        Assert.Equal((width, golden), (area.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.x, area.goldenLevels.activeSelf));
    }

    [Fact]
    public void Popups()
    {
        // Each Open result is the rate-us and video popups' active states; Load's first frame adds
        // one launch, so launches 1 means an ExecutionCount of 2.
        Assert.Equal("False False", Open(0, 3, 1));
        Assert.Equal("False False", Open(0, 0, 0));
        Assert.Equal("True False", Open(0, 3, 0));
        // Showing the rate-us popup is expected to reset Victories from 3 to 0.
        Assert.Equal(0, Find<GameManager>().Victories);
        Assert.Equal("True True", Open(1, 0, 0));
        // The same setup a second time is expected to show neither popup.
        Assert.Equal("False False", Open(1, 0, 0));
    }

    private string Open(int launches, int victories, int rated)
    {
        PlayerPrefs.SetInt("Victories", victories);
        PlayerPrefs.SetInt("GameRated", rated);
        Load(0, launches);
        return Find<PopupActivator>()._rateUsScreen.activeSelf + " " + Find<PopupActivator>()._videoPopup.activeSelf;
    }

    [Fact]
    public void MoreGamesButton()
    {
        Load(0);
        Find<mgbtn>().MGN();
        Assert.Contains("More games page shown", _log.ToString());
    }

    [Fact]
    public void AdsToggle()
    {
        Load(0);
        // Loading alone is expected to set the AdsDisabled flag.
        Assert.Equal(1, PlayerPrefs.GetInt("AdsDisabled"));
    }
}
