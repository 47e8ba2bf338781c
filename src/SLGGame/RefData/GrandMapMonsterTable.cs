/*
 * Reads GrandMapMonster.bytes once at startup and exposes its records through static lookups by
 * index or by Id. Unity calls Register before the splash screen to add an instance to
 * CLRefDataModule, and Init then calls LoadData. LoadData sets the root _m_RefData from the bytes
 * and copies each record into _DataDic. Lookups check _m_RefData's buffer first, and a failed
 * lookup logs an error and returns FakeData rather than throwing.
 */
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame.RefData
{
public class GrandMapMonsterTable:IRefData
{
    private static string dataFile = "GrandMapMonster.bytes";
    /// <summary>
    /// Holds a null ByteBuffer until a file is parsed; Count, ContainsKey and both lookups treat
    /// that as no data.
    /// </summary>
    private static GrandMapMonsterRefData _m_RefData;
    private static GrandMapMonster _m_FakeData;
    private static bool isLoaded = false;

    /// <summary>
    /// Maps Id to record; when Ids are duplicated, the record that comes first in the file wins.
    /// </summary>
    static Dictionary<int, GrandMapMonster> _DataDic = new Dictionary<int, GrandMapMonster>();
    
    public static bool IsLoaded{get{return isLoaded;}}
    public static bool ContainsKey(int _key)
    {
        if(_m_RefData.ByteBuffer == null)
            return false;
        return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Before loading, or for an unknown Id, an error is logged and FakeData is returned, so a real
    /// caller should test ContainsKey first.
    /// </summary>
    public static GrandMapMonster GrandMapMonstersByKey(int _key)
    {
        if(_m_RefData.ByteBuffer != null)
        {
            if (_DataDic.ContainsKey(_key))
            {
                return _DataDic[_key];
            }
        }
        Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
        return FakeData();
    }
    
    public static int Count
    {
        get{
            int _count = 0;
            if(_m_RefData.ByteBuffer != null)
                _count = _m_RefData.GrandMapMonstersLength;
            return _count;
        }
    }
    public static GrandMapMonster GrandMapMonsters(int _index)
    {
        if(_m_RefData.ByteBuffer != null)
        {
            // Negative indexes are not screened here; an index at or past the length logs an error
            // and falls back to the first record.
            if(_index < _m_RefData.GrandMapMonstersLength)
            {
                GrandMapMonster? _vbuff = _m_RefData.GrandMapMonsters(_index);
                if(_vbuff.HasValue)
                {
                    return _vbuff.Value;
                }
            }
        }
        Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
        return FakeData();
    }

    /// <summary>
    /// Uses the first record as the fallback and caches it. With no loaded records, the fallback
    /// is an empty row whose fields read as 0.
    /// </summary>
    private static GrandMapMonster FakeData()
    {
        if (_m_FakeData.ByteBuffer != null)
        {
            return _m_FakeData;
        }
        else
        {
            // This case is not cached, so once data is loaded the next call stores record 0
            // instead.
            if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapMonstersLength == 0)
                return CLRefDataModule.EmptyRow<GrandMapMonster>();
            GrandMapMonster? _vbuff = _m_RefData.GrandMapMonsters(0);
            _m_FakeData = _vbuff.Value;
            return _vbuff.Value;
        }
    }

    public GrandMapMonsterTable() {}


    private static GrandMapMonsterTable _m_instace;
    
    [UnityEngine.RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSplashScreen)]
    public static void Register()
    {
        _m_instace = new GrandMapMonsterTable();
        CLRefDataModule.AddRefData(_m_instace);
    }
    
    private static void LoadData()
    {
        byte[] _bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
        // When no bytes come back, nothing is parsed and IsLoaded stays false.
        if (null != _bytes)
        {
            ByteBuffer bb = new ByteBuffer(_bytes);
            _m_RefData = GrandMapMonsterRefData.GetRootAsGrandMapMonsterRefData(bb);
            int _count = Count;
            for (int i = 0; i < _count; ++i)
            {
                GrandMapMonster _vData = GrandMapMonsters(i);
                if(_DataDic.ContainsKey(_vData.Id))
                {
                    // A duplicate Id produces a plain log line, not an error, and the later record
                    // is dropped.
                    Debug.LogFormat("{0} Key重复!",_vData.Id);
                }
                else
                {
                    _DataDic.Add(_vData.Id, _vData);
                }
            }
            isLoaded = true;
        }
    }
    
    /// <summary>
    /// A second call reloads the bytes into the same _DataDic, whose existing keys make every
    /// record log as a duplicate.
    /// </summary>
    public void Init()
    {
        LoadData();
    }
    
    
    
}
}
