/*
 * Keeps one small binary record for each player and client data type in Unity PlayerPrefs, stored
 * as base64 text. Subclasses encode the record in _makeData, which saveData writes and flushes to
 * disk. loadData decodes the stored text and passes it to _readData, which gets null when nothing
 * was stored.
 */
using System;
using SLGGame;
using UnityEngine;

/// <summary>
/// 客户端记录的数据类型(每种一条记录)
/// </summary>
public enum BRIDAVEXClientDataType
{
    NONE = 0,
    PVE_NEW_CHAPTER_LOCK_CLICK = 1,     //冒险新章节未解锁时点击过
}

/// <summary>
/// 客户端为当前玩家记录的一条数据: 按玩家与数据类型保存在本机, 内容由子类编码
/// </summary>
public abstract class _AWCGRemarkInfo
{
    private const string _KEY_PREFIX = "WCGRemarkInfo_";

    private BRIDAVEXClientDataType _m_eDataType;

    protected _AWCGRemarkInfo(BRIDAVEXClientDataType _dataType)
    {
        _m_eDataType = _dataType;
    }

    public BRIDAVEXClientDataType dataType
    {
        get { return _m_eDataType; }
    }

    /// <summary>
    /// 本机保存的键: 玩家与数据类型各一条
    /// </summary>
    private string _key
    {
        // The player id is read on every access, so the key follows whichever player CharacterMgr
        // holds at call time; for example, player 42 and type 1 give WCGRemarkInfo_42_1.
        get { return _KEY_PREFIX + Singleton<CharacterMgr>.instance.PlayerId + "_" + (int)_m_eDataType; }
    }

    /// <summary>
    /// 读取本机保存的数据, 没有保存过时子类收到null
    /// </summary>
    public void loadData()
    {
        string _t_str = PlayerPrefs.GetString(_key, string.Empty);
        byte[] _t_data = null;
        if (!string.IsNullOrEmpty(_t_str))
            _t_data = Convert.FromBase64String(_t_str);
        _readData(_t_data);
    }

    /// <summary>
    /// 保存子类编码的数据
    /// </summary>
    public void saveData()
    {
        byte[] _t_data = _makeData();
        // A null result is stored as an empty string, which loadData reads back as null.
        PlayerPrefs.SetString(_key, null == _t_data ? string.Empty : Convert.ToBase64String(_t_data));
        PlayerPrefs.Save();
    }

    protected abstract byte[] _makeData();
    protected abstract void _readData(byte[] _data);
}
