/*
 * Device-wide PlayerPrefs helpers. Bools are stored as 1 or 0, any non-zero int reads as true, and
 * every setter saves to disk at once.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 本设备的本地保存（不区分账号）；没有保存过的键读出 false 或空串
    /// </summary>
    public static class LocalSave
    {
        public static bool GetBool(string _key)
        {
            return PlayerPrefs.GetInt(_key, 0) != 0;
        }

        public static void SetBool(string _key, bool _value)
        {
            PlayerPrefs.SetInt(_key, _value ? 1 : 0);
            PlayerPrefs.Save();
        }

        public static string GetString(string _key)
        {
            return PlayerPrefs.GetString(_key, string.Empty);
        }

        public static void SetString(string _key, string _value)
        {
            PlayerPrefs.SetString(_key, _value);
            PlayerPrefs.Save();
        }
    }
}
