/*
 * Reads and writes one FlatBuffers table of rows, each with an Id and a vector of EnumSource
 * values, and serves them by id or by position. ActivitySingleDocRefData is the root holding the
 * row vector. ActivitySingleDocTable keeps static state: the parsed root, an id dictionary and a
 * cached fallback row. Register runs before the first scene loads, and rows are available only
 * after Init has run LoadData; before that, lookups log an error and return the fallback.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds only a buffer position. Getters decode on access, and a default value has a null
  /// ByteBuffer.
  /// </summary>
  public struct ActivitySingleDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivitySingleDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id is read at vtable offset 4 and Source at 6. An absent field yields 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// One signed byte per element, so element j is read j bytes in. A row with no Source vector
    /// gives (EnumSource)0 and a length of 0.
    /// </summary>
    public EnumSource Source(int j) { int o = __p.__offset(6); return o != 0 ? (EnumSource)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumSource)0; }
    public int SourceLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivitySingleDoc> CreateActivitySingleDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset sourceOffset = default(VectorOffset)) {
      // Two slots, for Id and Source. The Source vector has to be finished before the table is
      // opened.
      builder.StartTable(2);
      ActivitySingleDoc.AddSource(builder, sourceOffset);
      ActivitySingleDoc.AddId(builder, id);
      return ActivitySingleDoc.EndActivitySingleDoc(builder);
    }

    public static void StartActivitySingleDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddSource(FlatBufferBuilder builder, VectorOffset sourceOffset) { builder.AddOffset(1, sourceOffset.Value, 0); }
    /// <summary>
    /// Stores each value as one sbyte, writing from the end so that data[0] is read back as element
    /// 0.
    /// </summary>
    public static VectorOffset CreateSourceVector(FlatBufferBuilder builder, EnumSource[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartSourceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static Offset<ActivitySingleDoc> EndActivitySingleDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivitySingleDoc>(o);
    }
  };

  public struct ActivitySingleDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivitySingleDocRefData GetRootAsActivitySingleDocRefData(ByteBuffer _bb) { return GetRootAsActivitySingleDocRefData(_bb, new ActivitySingleDocRefData()); }
    /// <summary>
    /// Adds Position to the stored relative root offset to find the root table.
    /// </summary>
    public static ActivitySingleDocRefData GetRootAsActivitySingleDocRefData(ByteBuffer _bb, ActivitySingleDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivitySingleDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is a 4-byte offset at j × 4, followed by __indirect to the row. The result is null
    /// only without a rows vector.
    /// </summary>
    public ActivitySingleDoc? ActivitySingleDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivitySingleDoc?)(new ActivitySingleDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActivitySingleDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivitySingleDocRefData> CreateActivitySingleDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivitySingleDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivitySingleDocRefData.AddActivitySingleDocs(builder, ActivitySingleDocsOffset);
      return ActivitySingleDocRefData.EndActivitySingleDocRefData(builder);
    }

    public static void StartActivitySingleDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivitySingleDocs(FlatBufferBuilder builder, VectorOffset ActivitySingleDocsOffset) { builder.AddOffset(0, ActivitySingleDocsOffset.Value, 0); }
    public static VectorOffset CreateActivitySingleDocsVector(FlatBufferBuilder builder, Offset<ActivitySingleDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActivitySingleDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivitySingleDocRefData> EndActivitySingleDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivitySingleDocRefData>(o);
    }
    /// <summary>
    /// Must follow the end of the root table, because it writes the root offset the reader starts
    /// from.
    /// </summary>
    public static void FinishActivitySingleDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivitySingleDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActivitySingleDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActivitySingleDocTable : IRefData
  {
    static string dataFile = "ActivitySingleDoc.bytes";
    static ActivitySingleDocRefData _m_RefData;
    static ActivitySingleDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData, with row views into _m_RefData's buffer.
    /// </summary>
    static Dictionary<int, ActivitySingleDoc> _DataDic = new Dictionary<int, ActivitySingleDoc>();
    static ActivitySingleDocTable _m_instace;

    /// <summary>
    /// Returns the stored row only after loading and only for a kept id. A miss is logged with its
    /// key and answered with FakeData, never null.
    /// </summary>
    public static ActivitySingleDoc ActivitySingleDocsByKey(int _key)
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
          return _m_RefData.ActivitySingleDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Position-based access in file order. An index at or past Count logs an error and returns
    /// FakeData.
    /// </summary>
    public static ActivitySingleDoc ActivitySingleDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivitySingleDocsLength)
      {
        ActivitySingleDoc? _struct = _m_RefData.ActivitySingleDocs(_index);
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
    static ActivitySingleDoc FakeData()
    {
      // Row 0 is cached only once rows exist, so an early call does not hide row 0 after loading.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActivitySingleDocsLength == 0)
        return CLRefDataModule.EmptyRow<ActivitySingleDoc>();
      _m_FakeData = _m_RefData.ActivitySingleDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, handing the instance to CLRefDataModule.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActivitySingleDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When no bytes come back, nothing is parsed and every lookup keeps falling back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActivitySingleDocRefData.GetRootAsActivitySingleDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // With i below Count, this never returns the fallback row.
          ActivitySingleDoc _doc = ActivitySingleDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Rows lacking an Id field read as 0 and are stored under key 0.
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
