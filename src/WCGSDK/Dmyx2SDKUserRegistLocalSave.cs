/*
 * Keeps the registration source and email from the login's player_info JSON in PlayerPrefs. The
 * values survive restarts and are stored under fixed keys, not per account. Both getters return
 * empty strings until something has been saved.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 本地保存的账号注册信息（PHP登录返回的 player_info）：注册来源与邮箱
/// </summary>
public class Dmyx2SDKUserRegistLocalSave
{
    private const string _ORGFROM_KEY = "Dmyx2SDK_Orgfrom";
    private const string _EMAIL_KEY = "Dmyx2SDK_Email";

    private static Dmyx2SDKUserRegistLocalSave _g_instance = new Dmyx2SDKUserRegistLocalSave();
    public static Dmyx2SDKUserRegistLocalSave instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new Dmyx2SDKUserRegistLocalSave();
            return _g_instance;
        }
    }

    protected Dmyx2SDKUserRegistLocalSave()
    {
    }

    /// <summary>
    /// 注册来源，游客为 "guest"
    /// </summary>
    public string Orgfrom { get { return PlayerPrefs.GetString(_ORGFROM_KEY, string.Empty); } }

    public string Email { get { return PlayerPrefs.GetString(_EMAIL_KEY, string.Empty); } }

    /// <summary>
    /// player_info 为JSON文本，读取其中的 orgfrom 与 email；不能解析时不改动已保存的信息
    /// </summary>
    public void SaveRegInfo(string _playerInfo)
    {
        if (string.IsNullOrEmpty(_playerInfo))
            return;
        try
        {
            JsonData _data = JsonMapper.ToObject(_playerInfo);
            // A missing key stores an empty string, so both values are always replaced together.
            // If parsing throws, it does so before either value is written, and the old values
            // stay.
            PlayerPrefs.SetString(_ORGFROM_KEY, _data.Keys.Contains("orgfrom") ? _data["orgfrom"].ToString() : string.Empty);
            PlayerPrefs.SetString(_EMAIL_KEY, _data.Keys.Contains("email") ? _data["email"].ToString() : string.Empty);
            // Writes to disk at once, so the values are kept even if the app exits right after
            // login.
            PlayerPrefs.Save();
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("保存注册信息失败:{0}", e.Message);
        }
    }
}

/// <summary>
/// The same local save under the other name a caller uses (WCGLSClientListener).
/// </summary>
public class Ixdalor2SDKUserRegistLocalSave : Dmyx2SDKUserRegistLocalSave
{
    protected Ixdalor2SDKUserRegistLocalSave()
    {
    }
}
