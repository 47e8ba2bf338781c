/*
 * Reads and writes one FlatBuffers table of rows, each with an Id and a vector of EnumSource
 * values, and serves them by id or by position. ActivityInfernalDocRefData is the root and holds
 * the vector of rows. ActivityInfernalDocTable keeps a static parsed root, an id dictionary and a
 * cached fallback row. Its Register hook runs before the first scene and passes an instance to
 * CLRefDataModule; lookups work only after Init has run LoadData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A row view that copies no data: every getter reads the shared buffer at call time, and an
  /// unset value has a null ByteBuffer.
  /// </summary>
  public struct ActivityInfernalDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityInfernalDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id sits at vtable offset 4 and Source at 6 (4 + 2 × field index). An offset of 0 means the
    /// field is absent, and the getter returns 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Each element is one signed byte, so element j is read j bytes past the vector start and cast
    /// to EnumSource. With no Source vector, every j yields (EnumSource)0 and SourceLength is 0.
    /// </summary>
    public EnumSource Source(int j) { int o = __p.__offset(6); return o != 0 ? (EnumSource)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumSource)0; }
    public int SourceLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityInfernalDoc> CreateActivityInfernalDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset sourceOffset = default(VectorOffset)) {
      // Reserves two slots, for Id and Source. The Source vector must already be finished, since
      // no other object can be built while this table is open.
      builder.StartTable(2);
      ActivityInfernalDoc.AddSource(builder, sourceOffset);
      ActivityInfernalDoc.AddId(builder, id);
      return ActivityInfernalDoc.EndActivityInfernalDoc(builder);
    }

    public static void StartActivityInfernalDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddSource(FlatBufferBuilder builder, VectorOffset sourceOffset) { builder.AddOffset(1, sourceOffset.Value, 0); }
    /// <summary>
    /// Each value is stored as one sbyte, written from last to first so that data[0] comes out as
    /// element 0. For {A, B} it writes B, then A.
    /// </summary>
    public static VectorOffset CreateSourceVector(FlatBufferBuilder builder, EnumSource[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartSourceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static Offset<ActivityInfernalDoc> EndActivityInfernalDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityInfernalDoc>(o);
    }
  };

  public struct ActivityInfernalDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivityInfernalDocRefData GetRootAsActivityInfernalDocRefData(ByteBuffer _bb) { return GetRootAsActivityInfernalDocRefData(_bb, new ActivityInfernalDocRefData()); }
    /// <summary>
    /// The root offset is stored relative to Position, so adding Position gives the table's
    /// absolute location.
    /// </summary>
    public static ActivityInfernalDocRefData GetRootAsActivityInfernalDocRefData(ByteBuffer _bb, ActivityInfernalDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityInfernalDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is a 4-byte offset at j × 4, and __indirect turns it into the row's table position.
    /// The result is null only when the rows vector is missing.
    /// </summary>
    public ActivityInfernalDoc? ActivityInfernalDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityInfernalDoc?)(new ActivityInfernalDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActivityInfernalDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityInfernalDocRefData> CreateActivityInfernalDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivityInfernalDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivityInfernalDocRefData.AddActivityInfernalDocs(builder, ActivityInfernalDocsOffset);
      return ActivityInfernalDocRefData.EndActivityInfernalDocRefData(builder);
    }

    public static void StartActivityInfernalDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivityInfernalDocs(FlatBufferBuilder builder, VectorOffset ActivityInfernalDocsOffset) { builder.AddOffset(0, ActivityInfernalDocsOffset.Value, 0); }
    public static VectorOffset CreateActivityInfernalDocsVector(FlatBufferBuilder builder, Offset<ActivityInfernalDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActivityInfernalDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityInfernalDocRefData> EndActivityInfernalDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityInfernalDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsActivityInfernalDocRefData reads, so it must be called
    /// once, after the root table has ended.
    /// </summary>
    public static void FinishActivityInfernalDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityInfernalDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActivityInfernalDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActivityInfernalDocTable : IRefData
  {
    static string dataFile = "ActivityInfernalDoc.bytes";
    static ActivityInfernalDocRefData _m_RefData;
    static ActivityInfernalDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData, with row views into the same buffer as _m_RefData.
    /// </summary>
    static Dictionary<int, ActivityInfernalDoc> _DataDic = new Dictionary<int, ActivityInfernalDoc>();
    static ActivityInfernalDocTable _m_instace;

    /// <summary>
    /// Needs both a loaded buffer and a kept id. A miss logs an error naming the key and returns
    /// FakeData instead of null.
    /// </summary>
    public static ActivityInfernalDoc ActivityInfernalDocsByKey(int _key)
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
          return _m_RefData.ActivityInfernalDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Looks up by file position, not by id. An index at or past Count is logged and answered with
    /// FakeData.
    /// </summary>
    public static ActivityInfernalDoc ActivityInfernalDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityInfernalDocsLength)
      {
        ActivityInfernalDoc? _struct = _m_RefData.ActivityInfernalDocs(_index);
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
    static ActivityInfernalDoc FakeData()
    {
      // Row 0 is cached only once rows exist, so a call made before loading does not hide row 0
      // later.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityInfernalDocsLength == 0)
        return CLRefDataModule.EmptyRow<ActivityInfernalDoc>();
      _m_FakeData = _m_RefData.ActivityInfernalDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs automatically before the first scene loads; CLRefDataModule then owns the instance.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActivityInfernalDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If no bytes come back, nothing is parsed and the dictionary stays empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActivityInfernalDocRefData.GetRootAsActivityInfernalDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always below Count here, so no fallback row is ever stored.
          ActivityInfernalDoc _doc = ActivityInfernalDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // A row with no Id field reads as 0 and lands under key 0.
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
