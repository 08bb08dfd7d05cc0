/*
 * ShowNow activates the rating screen object it was given, which must be set first.
 */
using UnityEngine;

namespace ZenmerexGames.Rateme
{
    public class RatemeHandler : MonoBehaviour
    {
        public GameObject _ratemeScreen;

        public void ShowNow()
        {
            _ratemeScreen.SetActive(true);
        }
    }
}
