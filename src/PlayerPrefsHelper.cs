/*
 * Counts launches in PlayerPrefs: CountExecution reads ExecutionCount, 0 when unset, and stores
 * one more.
 */
using UnityEngine;

public static class PlayerPrefsHelper
{
    public static int GetExecutionCount()
    {
        return PlayerPrefs.GetInt("ExecutionCount");
    }

    public static void CountExecution()
    {
        PlayerPrefs.SetInt("ExecutionCount", GetExecutionCount() + 1);
    }
}
