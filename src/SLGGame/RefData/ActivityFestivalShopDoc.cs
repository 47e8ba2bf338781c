/*
 * Reads and writes one FlatBuffers table of festival-shop rows and serves them by id or by
 * position. ActivityFestivalShopDoc is a view of one row inside a shared ByteBuffer.
 * ActivityFestivalShopDocRefData is the root, and its only field is the vector of rows.
 * ActivityFestivalShopDocTable holds static state: the parsed root, an id-to-row dictionary and a
 * cached fallback row. Register runs before the first scene loads; until Init has run LoadData,
 * every lookup logs an error and returns the fallback.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A row holds only a position and the buffer, and every getter reads the bytes when called. A
  /// default value has a null ByteBuffer, which the table class uses to tell an unset row from a
  /// real one.
  /// </summary>
  public struct ActivityFestivalShopDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityFestivalShopDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its field, at 4 + 2 × field index: Id (field 0) is 4 and
    /// GoodsId (field 4) is 12, matching the slot passed to its Add method. A result of 0 means the
    /// field was not written, and the getter returns the default 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Background elements are 8-byte structs stored inline, so element j starts j × 8 bytes into
    /// the vector (j = 2 gives 16). Callers must keep j below BackgroundLength.
    /// </summary>
    public StructCommonResource? Background(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BackgroundLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int CoinId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Returns null, not an empty string, when the row has no Explain field.
    /// </summary>
    public string Explain { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Each id is a 4-byte int, so element j is read j × 4 bytes in. A row with no GoodsId vector
    /// gives 0 for every j and a length of 0.
    /// </summary>
    public int GoodsId(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int GoodsIdLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The string and vectors must be built before this call, because the builder cannot start
    /// another object while a table is open. The Add calls run in reverse field order, but each one
    /// targets its own slot, so the order does not change what is read back. Arguments left at 0 or
    /// at an empty offset are not written; they read back as 0, null or a length of 0.
    /// </summary>
    public static Offset<ActivityFestivalShopDoc> CreateActivityFestivalShopDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset backgroundOffset = default(VectorOffset),
        int coinId = 0,
        StringOffset explainOffset = default(StringOffset),
        VectorOffset goodsIdOffset = default(VectorOffset)) {
      // Reserves five field slots, one for each field from Id to GoodsId.
      builder.StartTable(5);
      ActivityFestivalShopDoc.AddGoodsId(builder, goodsIdOffset);
      ActivityFestivalShopDoc.AddExplain(builder, explainOffset);
      ActivityFestivalShopDoc.AddCoinId(builder, coinId);
      ActivityFestivalShopDoc.AddBackground(builder, backgroundOffset);
      ActivityFestivalShopDoc.AddId(builder, id);
      return ActivityFestivalShopDoc.EndActivityFestivalShopDoc(builder);
    }

    public static void StartActivityFestivalShopDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBackground(FlatBufferBuilder builder, VectorOffset backgroundOffset) { builder.AddOffset(1, backgroundOffset.Value, 0); }
    /// <summary>
    /// Only opens the vector: elements are 8 bytes wide with 4-byte alignment. The caller writes
    /// the structs last to first and calls EndVector before starting the row table.
    /// </summary>
    public static void StartBackgroundVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCoinId(FlatBufferBuilder builder, int coinId) { builder.AddInt(2, coinId, 0); }
    public static void AddExplain(FlatBufferBuilder builder, StringOffset explainOffset) { builder.AddOffset(3, explainOffset.Value, 0); }
    public static void AddGoodsId(FlatBufferBuilder builder, VectorOffset goodsIdOffset) { builder.AddOffset(4, goodsIdOffset.Value, 0); }
    /// <summary>
    /// The builder grows from the back of its buffer, so writing from the last element to the first
    /// leaves data[0] first. For {7, 8, 9} it writes 9, 8, 7, and GoodsId(0) later reads 7.
    /// </summary>
    public static VectorOffset CreateGoodsIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartGoodsIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityFestivalShopDoc> EndActivityFestivalShopDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityFestivalShopDoc>(o);
    }
  };

  public struct ActivityFestivalShopDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivityFestivalShopDocRefData GetRootAsActivityFestivalShopDocRefData(ByteBuffer _bb) { return GetRootAsActivityFestivalShopDocRefData(_bb, new ActivityFestivalShopDocRefData()); }
    /// <summary>
    /// The 4 bytes at Position hold the root table's offset relative to Position, so adding
    /// Position gives the table's absolute location.
    /// </summary>
    public static ActivityFestivalShopDocRefData GetRootAsActivityFestivalShopDocRefData(ByteBuffer _bb, ActivityFestivalShopDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityFestivalShopDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets, not the rows, so entry j sits at j × 4 and __indirect
    /// follows it to the row's table. The result is null only when the file has no rows vector.
    /// </summary>
    public ActivityFestivalShopDoc? ActivityFestivalShopDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityFestivalShopDoc?)(new ActivityFestivalShopDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActivityFestivalShopDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityFestivalShopDocRefData> CreateActivityFestivalShopDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivityFestivalShopDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivityFestivalShopDocRefData.AddActivityFestivalShopDocs(builder, ActivityFestivalShopDocsOffset);
      return ActivityFestivalShopDocRefData.EndActivityFestivalShopDocRefData(builder);
    }

    public static void StartActivityFestivalShopDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivityFestivalShopDocs(FlatBufferBuilder builder, VectorOffset ActivityFestivalShopDocsOffset) { builder.AddOffset(0, ActivityFestivalShopDocsOffset.Value, 0); }
    public static VectorOffset CreateActivityFestivalShopDocsVector(FlatBufferBuilder builder, Offset<ActivityFestivalShopDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActivityFestivalShopDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityFestivalShopDocRefData> EndActivityFestivalShopDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityFestivalShopDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsActivityFestivalShopDocRefData later reads, so it must
    /// come after the root table is ended.
    /// </summary>
    public static void FinishActivityFestivalShopDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityFestivalShopDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActivityFestivalShopDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActivityFestivalShopDocTable : IRefData
  {
    static string dataFile = "ActivityFestivalShopDoc.bytes";
    static ActivityFestivalShopDocRefData _m_RefData;
    static ActivityFestivalShopDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData. Each value is a row view into _m_RefData's buffer, so its fields
    /// are still read from those bytes.
    /// </summary>
    static Dictionary<int, ActivityFestivalShopDoc> _DataDic = new Dictionary<int, ActivityFestivalShopDoc>();
    static ActivityFestivalShopDocTable _m_instace;

    /// <summary>
    /// Returns a row only after a buffer is loaded and LoadData has kept that id. Otherwise it logs
    /// an error with the key and returns FakeData, never null, so a miss shows only in the log or
    /// by comparing Id.
    /// </summary>
    public static ActivityFestivalShopDoc ActivityFestivalShopDocsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // Reports 0 before loading, so LoadData's loop runs zero times if no root was parsed.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.ActivityFestivalShopDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Reads by position in file order, not by id. An index at or past Count logs an error and
    /// falls back to FakeData.
    /// </summary>
    public static ActivityFestivalShopDoc ActivityFestivalShopDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityFestivalShopDocsLength)
      {
        ActivityFestivalShopDoc? _struct = _m_RefData.ActivityFestivalShopDocs(_index);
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
    static ActivityFestivalShopDoc FakeData()
    {
      // Row 0 is cached on the first call that finds rows. Before loading nothing is cached, so a
      // later load still supplies row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityFestivalShopDocsLength == 0)
        return CLRefDataModule.EmptyRow<ActivityFestivalShopDoc>();
      _m_FakeData = _m_RefData.ActivityFestivalShopDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so the table reaches CLRefDataModule without
    /// any call from game code.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActivityFestivalShopDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData unset, so the table stays empty and every lookup falls
      // back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActivityFestivalShopDocRefData.GetRootAsActivityFestivalShopDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Since i is below Count, this call never takes the fallback path.
          ActivityFestivalShopDoc _doc = ActivityFestivalShopDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // A row without an Id field reads as 0 and is stored under key 0.
          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
