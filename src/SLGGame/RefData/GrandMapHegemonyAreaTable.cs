/*
 * Loads the GrandMapHegemonyArea FlatBuffers file at startup and serves its records by position or
 * by Id. Register, which Unity runs before the splash screen, hands an instance to
 * CLRefDataModule, and Init runs LoadData. LoadData parses the bytes into _m_RefData and fills
 * _DataDic from the records. Every static lookup first tests _m_RefData's buffer, so before
 * loading they find nothing. A failed lookup logs an error and returns FakeData instead of
 * throwing.
 */
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame.RefData
{
public class GrandMapHegemonyAreaTable:IRefData
{
    private static string dataFile = "GrandMapHegemonyArea.bytes";
    /// <summary>
    /// Stays a default struct until LoadData succeeds, and its null ByteBuffer is the not-loaded
    /// signal that every accessor tests.
    /// </summary>
    private static GrandMapHegemonyAreaRefData _m_RefData;
    private static GrandMapHegemonyArea _m_FakeData;
    private static bool isLoaded = false;

    /// <summary>
    /// Keyed by record Id; when Ids repeat, only the first record in file order is kept.
    /// </summary>
    static Dictionary<int, GrandMapHegemonyArea> _DataDic = new Dictionary<int, GrandMapHegemonyArea>();
    
    public static bool IsLoaded{get{return isLoaded;}}
    public static bool ContainsKey(int _key)
    {
        if(_m_RefData.ByteBuffer == null)
            return false;
        return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// A missing key, or any call before loading, logs an error and yields FakeData, so only
    /// ContainsKey tells a miss apart from record 0.
    /// </summary>
    public static GrandMapHegemonyArea GrandMapHegemonyAreasByKey(int _key)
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
                _count = _m_RefData.GrandMapHegemonyAreasLength;
            return _count;
        }
    }
    public static GrandMapHegemonyArea GrandMapHegemonyAreas(int _index)
    {
        if(_m_RefData.ByteBuffer != null)
        {
            // Only the upper bound is checked: with 5 records, index 5 logs an error and returns
            // the fallback, which is record 0.
            if(_index < _m_RefData.GrandMapHegemonyAreasLength)
            {
                GrandMapHegemonyArea? _vbuff = _m_RefData.GrandMapHegemonyAreas(_index);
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
    /// Fallback is the record at index 0, cached after its first use. Without a loaded record it
    /// is an empty row whose fields read as 0.
    /// </summary>
    private static GrandMapHegemonyArea FakeData()
    {
        if (_m_FakeData.ByteBuffer != null)
        {
            return _m_FakeData;
        }
        else
        {
            // The empty row is not cached, so a call made after loading still picks up and caches
            // record 0.
            if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapHegemonyAreasLength == 0)
                return CLRefDataModule.EmptyRow<GrandMapHegemonyArea>();
            GrandMapHegemonyArea? _vbuff = _m_RefData.GrandMapHegemonyAreas(0);
            _m_FakeData = _vbuff.Value;
            return _vbuff.Value;
        }
    }

    public GrandMapHegemonyAreaTable() {}


    private static GrandMapHegemonyAreaTable _m_instace;
    
    [UnityEngine.RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSplashScreen)]
    public static void Register()
    {
        _m_instace = new GrandMapHegemonyAreaTable();
        CLRefDataModule.AddRefData(_m_instace);
    }
    
    private static void LoadData()
    {
        byte[] _bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
        // A null result leaves isLoaded false and the lookup state untouched.
        if (null != _bytes)
        {
            ByteBuffer bb = new ByteBuffer(_bytes);
            _m_RefData = GrandMapHegemonyAreaRefData.GetRootAsGrandMapHegemonyAreaRefData(bb);
            int _count = Count;
            for (int i = 0; i < _count; ++i)
            {
                GrandMapHegemonyArea _vData = GrandMapHegemonyAreas(i);
                if(_DataDic.ContainsKey(_vData.Id))
                {
                    // A repeat is only logged, not raised as an error, and loading goes on with
                    // the next record.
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
    /// Calling it again re-reads the file, but entries already in _DataDic remain, so every Id is
    /// then logged as repeated.
    /// </summary>
    public void Init()
    {
        LoadData();
    }
    
    
    
}
}
