/*
 * Loads the gift document rows from GiftDoc.bytes into static state and serves them by index or by
 * Id. Register runs in Unity before the first scene loads and adds an instance to CLRefDataModule.
 * Init runs LoadData, which wraps the bytes as a GiftDocRefData root and copies each row with a
 * new Id into _DataDic. GiftDocsByKey and GiftDocs first check that a buffer exists, and on any
 * miss they log an error and return FakeData's placeholder.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
public class GiftDocTable : IRefData
{
  private static string dataFile = "GiftDoc.bytes";

  static Dictionary<int, GiftDoc> _DataDic = new Dictionary<int, GiftDoc>();
  static GiftDocRefData   _m_RefData;
  static GiftDoc _m_FakeData;
  static bool isLoaded = false;
  public static bool IsLoaded
  {
    get
    {
      return isLoaded;
    }
  }
  public static bool ContainsKey(int _key)
  {
    // Reports false, without logging, until a buffer is loaded.
    if (_m_RefData.ByteBuffer == null)
    {
      return false;
    }
    return _DataDic.ContainsKey(_key);
  }
  public static GiftDoc GiftDocsByKey(int _key)
  {
    if (_m_RefData.ByteBuffer == null)
    {
      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }
    // Example: with rows whose Ids are 1 and 2, key 5 logs an error and returns the row at
    // position 0.
    if (!_DataDic.ContainsKey(_key))
    {
      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }
    return _DataDic[_key];
  }
  public static int  Count
  {
    get
    {
      int count = 0;
      if (_m_RefData.ByteBuffer != null)
      {
        count = _m_RefData.GiftDocsLength;
      }
      return count;
    }
  }
  public static GiftDoc  GiftDocs(int _index)
  {
    if (_m_RefData.ByteBuffer == null)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    // This guard is needed because GiftDocRefData.GiftDocs does no range check of its own.
    if (_index < 0 || _index >= _m_RefData.GiftDocsLength)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    GiftDoc? ret = _m_RefData.GiftDocs(_index);
    if (!ret.HasValue)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    return ret.Value;
  }
  /// <summary>
  /// The placeholder is the entry at position 0, cached on first use. A null ByteBuffer means
  /// nothing is cached yet.
  /// With no rows loaded, it is an empty row whose fields read as 0.
  /// </summary>
  static GiftDoc FakeData()
  {
    if (_m_FakeData.ByteBuffer != null)
    {
      return _m_FakeData;
    }
    if (_m_RefData.ByteBuffer == null || _m_RefData.GiftDocsLength == 0)
    {
      return CLRefDataModule.EmptyRow<GiftDoc>();
    }
    GiftDoc? ret = _m_RefData.GiftDocs(0);
    if (!ret.HasValue)
    {
      return CLRefDataModule.EmptyRow<GiftDoc>();
    }
    _m_FakeData = ret.Value;
    return ret.Value;
  }
  
  /// <summary>
  /// Holds the instance given to CLRefDataModule; the table's data itself lives in the static
  /// fields.
  /// </summary>
  static GiftDocTable _m_instace;
  [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
  public static void Register()
  {
    _m_instace = new GiftDocTable();
    CLRefDataModule.AddRefData(_m_instace);
  }
  
  private static void LoadData()
  {
    byte[] data = CLRefDataModule.GetFlatBuffersData(dataFile);
    if (data != null)
    {
      ByteBuffer buffer = new ByteBuffer(data);
      _m_RefData = GiftDocRefData.GetRootAsGiftDocRefData(buffer);
      var count = Count;
      for (int index = 0; index < count; ++index)
      {
        var item = GiftDocs(index);
        // When an Id repeats, the first row stays and later ones are logged and dropped, so
        // GiftDocsByKey returns the earliest row for that Id.
        if (_DataDic.ContainsKey(item.Id))
        {
          UnityEngine.Debug.LogFormat("{0} Key重复!", item.Id);
          continue;
        }
        _DataDic.Add(item.Id, item);
      }
      // Set only after bytes were read; with no bytes, Count stays 0 and IsLoaded stays false.
      isLoaded = true;
    }
  }
  public void Init()
  {
    LoadData();
  }
}

} //namespace SLGGame.RefData
