using UnityEngine;

public class PopupActivator : MonoBehaviour {
    private const int _showScreenEveryXVictories = 3;
    // Let's the user choose to rate the game or not. Shows up every X victories
    public GameObject _rateUsScreen;
    public GameObject _videoPopup;
    /// <summary>
    /// Static, so it survives scene reloads: the even-launch prompt appears once per app run.
    /// </summary>
    private static bool _popupShown = false;
    private static bool _videoPopUpShown;

    private void Start() {
        ShowRateUsPopup();
        ShowVideoPopup();
    }

    private void ShowRateUsPopup() {
        GameManager gameManager = FindObjectOfType<GameManager>();
        GameProgress gameProgress = gameManager.GetComponent<GameProgress>();
        if (gameProgress.IsGameRated()) { return; }
        if (gameManager.Victories >= _showScreenEveryXVictories) {
            // Resetting means three more wins before the next prompt; this path ignores
            // _popupShown.
            gameManager.Victories = 0;
            _rateUsScreen.SetActive(true);
        } else {
            int executionCount = PlayerPrefsHelper.GetExecutionCount();
            if(!_popupShown && executionCount % 2 == 0) {
                _rateUsScreen.SetActive(true);
                _popupShown = true;
            }
        }
    }

    private void ShowVideoPopup()
    {
        int executionCount = PlayerPrefsHelper.GetExecutionCount();
        // Same even-launch rule as the rate prompt, so both popups may open together.
        if(!_videoPopUpShown &&  executionCount % 2 == 0)
        {
            _videoPopup.SetActive(true);
            _videoPopUpShown = true;
        }
    }


}
