using UnityEngine;

namespace Bravivio
{
    public static class Utils
    {
        public static int GetAskRateTime()
        {
            return PlayerPrefs.GetInt("ask_rate_time");
        }

        public static void SetAskRateTime()
        {
            PlayerPrefs.SetInt("ask_rate_time", CUtils.GetCurrentTime());
        }
    }
}
