/*
 * AddMoneyEffect writes the amount as plain digits into the sibling Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionInfoScreen : MonoBehaviour
{
    public MissionInfo _missionInfo;

    public void AddMoneyEffect(int money)
    {
        GetComponent<Text>().text = money.ToString();
    }
}
