/*
 * UpdateButton copies the assigned mission info's title into the sibling Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionButton : MonoBehaviour
{
    public MissionInfo _missionInfo;

    public void UpdateButton()
    {
        GetComponent<Text>().text = _missionInfo._title;
    }
}
