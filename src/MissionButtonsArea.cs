/*
 * Fills the mission-select buttons with entries from MissionInfoManager, picking a window of
 * missions from the current plane, and sets the width of the first child's RectTransform to fit
 * the visible buttons.
 */
using UnityEngine;

public class MissionButtonsArea : MonoBehaviour {

    public GameManager _gameManager;

    public MissionInfoManager _missionInfoManager;

    public GameObject goldenLevels;

    public MissionButton[] _buttons;

    public int nonGoldLevelAmount = 10;

    public bool goldenVehicleExists = true;

    void OnEnable()
    {
        UpdateButtons();
    }

    public void UpdateButtons()
    {
        // Plane 5 with the golden vehicle fills all buttons from index 55 onward and uses the
        // wider strip.
        if(_gameManager.CurrentPlane == 5 && goldenVehicleExists)
        {
            transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(18700f, 304f);
            goldenLevels.SetActive(true);
            int offset = 55;
            for (int i = 0; i < _buttons.Length; i++)
            {
                _buttons[i]._missionInfo = _missionInfoManager._missionInfos[offset + i];
                _buttons[i].UpdateButton();
            }
        }
        else
        {
            transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(3800f, 304f);
            goldenLevels.SetActive(false);
            int offset = CalculateMissionOffset();
            // Only the first nonGoldLevelAmount buttons are refilled, and any others keep their
            // earlier info.
            for (int i = 0; i < nonGoldLevelAmount; i++)
            {
                _buttons[i]._missionInfo = _missionInfoManager._missionInfos[offset + i];
                _buttons[i].UpdateButton();
            }
        }
    }

    /// <summary>
    /// Plane 2 with 10 levels gives offset 21, so the buttons show entries 21 to 30.
    /// </summary>
    private int CalculateMissionOffset()
    {
        return _gameManager.CurrentPlane * nonGoldLevelAmount + 1;
    }
}
