/*
 * A win or lose condition whose ConditionStatusChanged fires only when SetStatus changes the
 * stored status, which starts false; repeating a value raises nothing.
 */
using UnityEngine;

public class MissionCondition : MonoBehaviour
{
    public enum ConditionType { WIN, LOSE }

    public ConditionType Type;

    public event System.Action<bool> ConditionStatusChanged;

    private bool _status;

    public void SetStatus(bool status)
    {
        if (status != _status)
        {
            _status = status;
            ConditionStatusChanged?.Invoke(status);
        }
    }
}
