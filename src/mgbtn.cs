/*
 * Unity component whose public MGN method calls Show on the MoreGamesManager singleton.
 */
using UnityEngine;
using UnityEngine.UI;


using DG.Tweening;
using ZenmerexGames.Common;

public class mgbtn : MonoBehaviour {
    void Start() {

    }
    public void MGN() {
        Singleton<MoreGamesManager>.Instance.Show();
    }

}
