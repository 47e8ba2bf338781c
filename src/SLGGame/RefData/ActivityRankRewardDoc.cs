/*
 * Reads and writes one FlatBuffers table of rank-reward rows, each holding four ints, and serves
 * them by id or by position. ActivityRankRewardDocRefData is the root and holds the row vector.
 * ActivityRankRewardDocTable stores static state filled by LoadData: the root, an id dictionary
 * and a cached fallback row. Registration happens before the first scene loads, and until Init
 * runs every lookup logs an error and returns the fallback.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A buffer-backed row view; nothing is copied out, and a default value has a null ByteBuffer.
  /// </summary>
  public struct ActivityRankRewardDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityRankRewardDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Fields map to vtable offsets 4, 6, 8 and 10 for field indexes 0 to 3. An absent field reads
    /// as 0, the same as a stored 0.
    /// </summary>
    public int NormalRewadId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int RankMax { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int RankMin { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// All fields are scalars, so nothing has to be prebuilt. Any argument equal to 0 is not
    /// written, and reading it back still gives 0.
    /// </summary>
    public static Offset<ActivityRankRewardDoc> CreateActivityRankRewardDoc(FlatBufferBuilder builder,
        int id = 0,
        int normalRewadId = 0,
        int rankMax = 0,
        int rankMin = 0) {
      // Reserves four slots, one for each int field.
      builder.StartTable(4);
      ActivityRankRewardDoc.AddRankMin(builder, rankMin);
      ActivityRankRewardDoc.AddRankMax(builder, rankMax);
      ActivityRankRewardDoc.AddNormalRewadId(builder, normalRewadId);
      ActivityRankRewardDoc.AddId(builder, id);
      return ActivityRankRewardDoc.EndActivityRankRewardDoc(builder);
    }

    public static void StartActivityRankRewardDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddNormalRewadId(FlatBufferBuilder builder, int normalRewadId) { builder.AddInt(1, normalRewadId, 0); }
    public static void AddRankMax(FlatBufferBuilder builder, int rankMax) { builder.AddInt(2, rankMax, 0); }
    /// <summary>
    /// Slot 3 is the one RankMin reads at vtable offset 10.
    /// </summary>
    public static void AddRankMin(FlatBufferBuilder builder, int rankMin) { builder.AddInt(3, rankMin, 0); }
    public static Offset<ActivityRankRewardDoc> EndActivityRankRewardDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityRankRewardDoc>(o);
    }
  };

  public struct ActivityRankRewardDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivityRankRewardDocRefData GetRootAsActivityRankRewardDocRefData(ByteBuffer _bb) { return GetRootAsActivityRankRewardDocRefData(_bb, new ActivityRankRewardDocRefData()); }
    /// <summary>
    /// The root offset at Position is relative, so Position is added to locate the root table.
    /// </summary>
    public static ActivityRankRewardDocRefData GetRootAsActivityRankRewardDocRefData(ByteBuffer _bb, ActivityRankRewardDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityRankRewardDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets; entry j is at j × 4, and __indirect resolves it to the row
    /// table.
    /// </summary>
    public ActivityRankRewardDoc? ActivityRankRewardDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityRankRewardDoc?)(new ActivityRankRewardDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActivityRankRewardDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityRankRewardDocRefData> CreateActivityRankRewardDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivityRankRewardDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivityRankRewardDocRefData.AddActivityRankRewardDocs(builder, ActivityRankRewardDocsOffset);
      return ActivityRankRewardDocRefData.EndActivityRankRewardDocRefData(builder);
    }

    public static void StartActivityRankRewardDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivityRankRewardDocs(FlatBufferBuilder builder, VectorOffset ActivityRankRewardDocsOffset) { builder.AddOffset(0, ActivityRankRewardDocsOffset.Value, 0); }
    public static VectorOffset CreateActivityRankRewardDocsVector(FlatBufferBuilder builder, Offset<ActivityRankRewardDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActivityRankRewardDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityRankRewardDocRefData> EndActivityRankRewardDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityRankRewardDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset read by GetRootAsActivityRankRewardDocRefData, after the root table
    /// has ended.
    /// </summary>
    public static void FinishActivityRankRewardDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityRankRewardDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActivityRankRewardDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActivityRankRewardDocTable : IRefData
  {
    static string dataFile = "ActivityRankRewardDoc.bytes";
    static ActivityRankRewardDocRefData _m_RefData;
    static ActivityRankRewardDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData, keyed by Id. The values read from the loaded buffer.
    /// </summary>
    static Dictionary<int, ActivityRankRewardDoc> _DataDic = new Dictionary<int, ActivityRankRewardDoc>();
    static ActivityRankRewardDocTable _m_instace;

    /// <summary>
    /// Answers only when a buffer is loaded and the id was kept. Otherwise it logs the key as an
    /// error and returns FakeData rather than null.
    /// </summary>
    public static ActivityRankRewardDoc ActivityRankRewardDocsByKey(int _key)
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
        // Returns 0 until a root has been parsed.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.ActivityRankRewardDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Indexes rows by file order. Any index at or past Count logs an error and falls back to
    /// FakeData.
    /// </summary>
    public static ActivityRankRewardDoc ActivityRankRewardDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityRankRewardDocsLength)
      {
        ActivityRankRewardDoc? _struct = _m_RefData.ActivityRankRewardDocs(_index);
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
    static ActivityRankRewardDoc FakeData()
    {
      // Row 0 is cached only after rows exist, so a call made before loading does not leave a
      // stale empty row.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityRankRewardDocsLength == 0)
        return CLRefDataModule.EmptyRow<ActivityRankRewardDoc>();
      _m_FakeData = _m_RefData.ActivityRankRewardDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity invokes this before the first scene loads, so CLRefDataModule receives the instance
    /// without a call from game code.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActivityRankRewardDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result skips parsing; Count then stays 0 and all lookups fall back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActivityRankRewardDocRefData.GetRootAsActivityRankRewardDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is below Count, so the fallback path is never taken here.
          ActivityRankRewardDoc _doc = ActivityRankRewardDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Rows missing Id read as 0 and are stored under key 0.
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
