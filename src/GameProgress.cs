/*
 * Keeps per-mission star flags and the rated and ads flags as 1 in PlayerPrefs, under keys like
 * "Star1_2"; an unset key reads 0, so false.
 */
using UnityEngine;

public class GameProgress : MonoBehaviour
{
    public void UnlockStar(int mission, int star)
    {
        PlayerPrefs.SetInt("Star" + mission + "_" + star, 1);
    }

    public bool IsStarUnlocked(int mission, int star)
    {
        return PlayerPrefs.GetInt("Star" + mission + "_" + star) == 1;
    }

    public bool IsGameRated()
    {
        return PlayerPrefs.GetInt("GameRated") == 1;
    }

    public void DisableAds()
    {
        PlayerPrefs.SetInt("AdsDisabled", 1);
    }
}
