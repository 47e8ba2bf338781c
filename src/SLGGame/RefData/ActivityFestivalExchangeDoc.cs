/*
 * Holds the festival-exchange reference data. ActivityFestivalExchangeDoc reads one row (ids, a
 * vector of fixed 8-byte structs, a text and an int list), and ActivityFestivalExchangeDocRefData
 * is the root holding all rows. ActivityFestivalExchangeDocTable loads
 * ActivityFestivalExchangeDoc.bytes into static state: Register hands a new instance to
 * CLRefDataModule before the first scene loads, and Init later parses the buffer and fills a
 * dictionary keyed by Id. Lookups by key or index return row 0, or an empty row, when nothing
 * matches, and log an error, so callers always get a readable value.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ActivityFestivalExchangeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityFestivalExchangeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ItemId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Background elements are structs stored inline, 8 bytes each, so element j is at the vector
    /// start plus j * 8 and no indirection is used. Null when the vector is absent.
    /// </summary>
    public StructCommonResource? Background(int j) { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BackgroundLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string Explain { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Ints are stored directly in the vector; an absent list reads as 0 for any j. Keep j below
    /// ExchangeListLength.
    /// </summary>
    public int ExchangeList(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ExchangeListLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityFestivalExchangeDoc> CreateActivityFestivalExchangeDoc(FlatBufferBuilder builder,
        int id = 0,
        int itemId = 0,
        VectorOffset backgroundOffset = default(VectorOffset),
        StringOffset explainOffset = default(StringOffset),
        VectorOffset exchangeListOffset = default(VectorOffset)) {
      // Vector and string offsets must be created before StartTable, because a table cannot be
      // built while a vector or string is being built.
      builder.StartTable(5);
      ActivityFestivalExchangeDoc.AddExchangeList(builder, exchangeListOffset);
      ActivityFestivalExchangeDoc.AddExplain(builder, explainOffset);
      ActivityFestivalExchangeDoc.AddBackground(builder, backgroundOffset);
      ActivityFestivalExchangeDoc.AddItemId(builder, itemId);
      ActivityFestivalExchangeDoc.AddId(builder, id);
      return ActivityFestivalExchangeDoc.EndActivityFestivalExchangeDoc(builder);
    }

    public static void StartActivityFestivalExchangeDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddItemId(FlatBufferBuilder builder, int itemId) { builder.AddInt(1, itemId, 0); }
    public static void AddBackground(FlatBufferBuilder builder, VectorOffset backgroundOffset) { builder.AddOffset(2, backgroundOffset.Value, 0); }
    /// <summary>
    /// Element size 8 matches the inline structs read by Background. The structs are written with
    /// the library's struct builder, then the vector is closed with EndVector.
    /// </summary>
    public static void StartBackgroundVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddExplain(FlatBufferBuilder builder, StringOffset explainOffset) { builder.AddOffset(3, explainOffset.Value, 0); }
    public static void AddExchangeList(FlatBufferBuilder builder, VectorOffset exchangeListOffset) { builder.AddOffset(4, exchangeListOffset.Value, 0); }
    /// <summary>
    /// Ints are added from last to first for the same reason as row offsets: the builder writes
    /// backward.
    /// </summary>
    public static VectorOffset CreateExchangeListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartExchangeListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityFestivalExchangeDoc> EndActivityFestivalExchangeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityFestivalExchangeDoc>(o);
    }
  };

  public struct ActivityFestivalExchangeDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivityFestivalExchangeDocRefData GetRootAsActivityFestivalExchangeDocRefData(ByteBuffer _bb) { return GetRootAsActivityFestivalExchangeDocRefData(_bb, new ActivityFestivalExchangeDocRefData()); }
    /// <summary>
    /// Reuses the given struct, so repeated reads do not need a new instance each time.
    /// </summary>
    public static ActivityFestivalExchangeDocRefData GetRootAsActivityFestivalExchangeDocRefData(ByteBuffer _bb, ActivityFestivalExchangeDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityFestivalExchangeDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Like the other root tables, each element is an offset to a row table and is followed with
    /// __indirect.
    /// </summary>
    public ActivityFestivalExchangeDoc? ActivityFestivalExchangeDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityFestivalExchangeDoc?)(new ActivityFestivalExchangeDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActivityFestivalExchangeDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityFestivalExchangeDocRefData> CreateActivityFestivalExchangeDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivityFestivalExchangeDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivityFestivalExchangeDocRefData.AddActivityFestivalExchangeDocs(builder, ActivityFestivalExchangeDocsOffset);
      return ActivityFestivalExchangeDocRefData.EndActivityFestivalExchangeDocRefData(builder);
    }

    public static void StartActivityFestivalExchangeDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivityFestivalExchangeDocs(FlatBufferBuilder builder, VectorOffset ActivityFestivalExchangeDocsOffset) { builder.AddOffset(0, ActivityFestivalExchangeDocsOffset.Value, 0); }
    /// <summary>
    /// Row offsets are added in reverse so that index 0 reads back as data[0].
    /// </summary>
    public static VectorOffset CreateActivityFestivalExchangeDocsVector(FlatBufferBuilder builder, Offset<ActivityFestivalExchangeDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActivityFestivalExchangeDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityFestivalExchangeDocRefData> EndActivityFestivalExchangeDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityFestivalExchangeDocRefData>(o);
    }
    public static void FinishActivityFestivalExchangeDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityFestivalExchangeDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActivityFestivalExchangeDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActivityFestivalExchangeDocTable : IRefData
  {
    static string dataFile = "ActivityFestivalExchangeDoc.bytes";
    static ActivityFestivalExchangeDocRefData _m_RefData;
    static ActivityFestivalExchangeDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData; one entry per distinct Id.
    /// </summary>
    static Dictionary<int, ActivityFestivalExchangeDoc> _DataDic = new Dictionary<int, ActivityFestivalExchangeDoc>();
    static ActivityFestivalExchangeDocTable _m_instace;

    public static ActivityFestivalExchangeDoc ActivityFestivalExchangeDocsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    /// <summary>
    /// 0 until the data has loaded or if the file was not found.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.ActivityFestivalExchangeDocsLength;

        return 0;
      }
    }

    public static ActivityFestivalExchangeDoc ActivityFestivalExchangeDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityFestivalExchangeDocsLength)
      {
        ActivityFestivalExchangeDoc? _struct = _m_RefData.ActivityFestivalExchangeDocs(_index);
        if (_struct.HasValue)
          return _struct.Value;
      }

      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }

    /// <summary>
    /// Row 0 stands in for a missing row, as in the other tables.
    /// With no rows loaded, it is an empty row whose fields read as 0.
    /// </summary>
    static ActivityFestivalExchangeDoc FakeData()
    {
      // Cached only once rows exist, so a lookup made before loading does not keep the empty row
      // for good.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityFestivalExchangeDocsLength == 0)
        return CLRefDataModule.EmptyRow<ActivityFestivalExchangeDoc>();
      // Example: with three rows loaded, asking for key 99 logs an error and returns a copy of row
      // 0, whatever its Id is.
      _m_FakeData = _m_RefData.ActivityFestivalExchangeDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the table is registered before any scene
    /// code can look rows up.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActivityFestivalExchangeDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the table empty; every lookup then logs an error and returns an empty
      // row.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActivityFestivalExchangeDocRefData.GetRootAsActivityFestivalExchangeDocRefData(new ByteBuffer(_data));
        // Count already reads the new root, so the loop covers every row in the file.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Each row is a struct value that points into the shared buffer, so the dictionary
          // stores no copies of the data.
          ActivityFestivalExchangeDoc _doc = ActivityFestivalExchangeDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Keys are taken as they are, so a row whose Id is 0 or missing is stored under key 0
          // like any other.
          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// Runs only when CLRefDataModule asks, after Register has added this instance.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
