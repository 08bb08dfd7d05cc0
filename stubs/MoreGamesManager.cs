// Stand-in for the cross-promotion (ad) service: not rebuilt here, it only logs.
using UnityEngine;
using ZenmerexGames.Common;

public class MoreGamesManager : Singleton<MoreGamesManager>
{
    public void Show()
    {
        Debug.Log("More games page shown");
    }
}
