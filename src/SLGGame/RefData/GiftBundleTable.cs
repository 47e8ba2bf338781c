/*
 * Loads the gift bundle rows from GiftBundle.bytes into static state and serves them by index or
 * by Id. Register runs in Unity before the first scene loads and hands an instance to
 * CLRefDataModule; Init then calls LoadData, which parses the buffer and fills _DataDic, keeping
 * the first row for each Id. Before data is loaded, or when a row is not found, the lookups log an
 * error and return the placeholder from FakeData instead of failing.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{
public class GiftBundleTable : IRefData
{
  private static string dataFile = "GiftBundle.bytes";

  static Dictionary<int, GiftBundle> _DataDic = new Dictionary<int, GiftBundle>();
  static GiftBundleRefData   _m_RefData;
  static GiftBundle _m_FakeData;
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
    // A default struct has a null ByteBuffer, so this check means no data has been loaded yet.
    if (_m_RefData.ByteBuffer == null)
    {
      return false;
    }
    return _DataDic.ContainsKey(_key);
  }
  public static GiftBundle GiftBundlesByKey(int _key)
  {
    if (_m_RefData.ByteBuffer == null)
    {
      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }
    // The lookup goes through _DataDic, so it does not depend on the file's rows being sorted by
    // Id.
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
        count = _m_RefData.GiftBundlesLength;
      }
      return count;
    }
  }
  public static GiftBundle  GiftBundles(int _index)
  {
    if (_m_RefData.ByteBuffer == null)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    // With 3 rows, index 3 or -1 lands here and gets the placeholder.
    if (_index < 0 || _index >= _m_RefData.GiftBundlesLength)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    GiftBundle? ret = _m_RefData.GiftBundles(_index);
    if (!ret.HasValue)
    {
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }
    return ret.Value;
  }
  static GiftBundle FakeData()
  {
    if (_m_FakeData.ByteBuffer != null)
    {
      return _m_FakeData;
    }
    // The empty row is not cached, so a later load can still make row 0 the placeholder.
    if (_m_RefData.ByteBuffer == null || _m_RefData.GiftBundlesLength == 0)
    {
      return CLRefDataModule.EmptyRow<GiftBundle>();
    }
    GiftBundle? ret = _m_RefData.GiftBundles(0);
    if (!ret.HasValue)
    {
      return CLRefDataModule.EmptyRow<GiftBundle>();
    }
    _m_FakeData = ret.Value;
    return ret.Value;
  }
  
  static GiftBundleTable _m_instace;
  [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
  public static void Register()
  {
    _m_instace = new GiftBundleTable();
    CLRefDataModule.AddRefData(_m_instace);
  }
  
  private static void LoadData()
  {
    byte[] data = CLRefDataModule.GetFlatBuffersData(dataFile);
    if (data != null)
    {
      ByteBuffer buffer = new ByteBuffer(data);
      _m_RefData = GiftBundleRefData.GetRootAsGiftBundleRefData(buffer);
      var count = Count;
      for (int index = 0; index < count; ++index)
      {
        var item = GiftBundles(index);
        // When an Id repeats, the earlier row stays and the later one is only logged and skipped.
        if (_DataDic.ContainsKey(item.Id))
        {
          UnityEngine.Debug.LogFormat("{0} Key重复!", item.Id);
          continue;
        }
        _DataDic.Add(item.Id, item);
      }
      // Stays false when no bytes come back, which leaves every lookup on the placeholder path.
      isLoaded = true;
    }
  }
  public void Init()
  {
    LoadData();
  }
}

} //namespace SLGGame.RefData
