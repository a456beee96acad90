using System;
using UnityEngine;

public static class CUtils
{
    public static Vector3 GetMiddlePoint(Vector3 a, Vector3 b, float ratio)
    {
        var line = b - a;
        return (a + b) / 2 + new Vector3(-line.y, line.x) * ratio;
    }

    public static bool IsGameRated()
    {
        return PlayerPrefs.GetInt("rated") == 1;
    }

    public static void RateGame()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
        PlayerPrefs.SetInt("rated", 1);
    }

    public static int GetCurrentTime()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
