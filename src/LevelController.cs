using UnityEngine;

public static class LevelController
{
    public static int GetUnlockLevel()
    {
        return PlayerPrefs.GetInt("unlock_level", 1);
    }
}
