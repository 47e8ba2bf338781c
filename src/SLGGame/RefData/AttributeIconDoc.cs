/*
 * Loads attribute icon rows from a FlatBuffers blob and serves them by index and by Id.
 * AttributeIconDoc is one row over the shared ByteBuffer, holding an Id and an inline vector of
 * StructCommonResource structs. AttributeIconDocRefData is the root that holds the vector of row
 * offsets, and both types carry builder helpers for the same layout. On Init,
 * AttributeIconDocTable stores the root in static state and fills _DataDic from it, so key lookups
 * work only after a successful load, and every miss logs and returns the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AttributeIconDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttributeIconDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icon entries are 8-byte structs stored inline in the vector, so entry j is at the vector
    /// start plus j*8 with no __indirect. For j = 2 that is 16 bytes in.
    /// </summary>
    public StructCommonResource? Icon(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AttributeIconDoc> CreateAttributeIconDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset iconOffset = default(VectorOffset)) {
      // The icon vector must be finished before StartTable, since the builder cannot nest a vector
      // inside an open table. Both fields are 4 bytes wide, so adding them last to first costs no
      // padding.
      builder.StartTable(2);
      AttributeIconDoc.AddIcon(builder, iconOffset);
      AttributeIconDoc.AddId(builder, id);
      return AttributeIconDoc.EndAttributeIconDoc(builder);
    }

    public static void StartAttributeIconDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(1, iconOffset.Value, 0); }
    /// <summary>
    /// Each element is 8 bytes aligned to 4, which matches the stride Icon(j) reads with. The
    /// caller writes the structs last to first and then calls the builder's EndVector.
    /// </summary>
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<AttributeIconDoc> EndAttributeIconDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttributeIconDoc>(o);
    }
  };

  public struct AttributeIconDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AttributeIconDocRefData GetRootAsAttributeIconDocRefData(ByteBuffer _bb) { return GetRootAsAttributeIconDocRefData(_bb, new AttributeIconDocRefData()); }
    public static AttributeIconDocRefData GetRootAsAttributeIconDocRefData(ByteBuffer _bb, AttributeIconDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttributeIconDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are reached through 4-byte offsets: entry j is at the vector start plus j*4, and
    /// __indirect follows it to the row's table.
    /// </summary>
    public AttributeIconDoc? AttributeIconDocs(int j) { int o = __p.__offset(4); return o != 0 ? (AttributeIconDoc?)(new AttributeIconDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AttributeIconDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AttributeIconDocRefData> CreateAttributeIconDocRefData(FlatBufferBuilder builder,
        VectorOffset AttributeIconDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AttributeIconDocRefData.AddAttributeIconDocs(builder, AttributeIconDocsOffset);
      return AttributeIconDocRefData.EndAttributeIconDocRefData(builder);
    }

    public static void StartAttributeIconDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAttributeIconDocs(FlatBufferBuilder builder, VectorOffset AttributeIconDocsOffset) { builder.AddOffset(0, AttributeIconDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first because the builder grows toward the front of the buffer, so
    /// the vector reads back in array order.
    /// </summary>
    public static VectorOffset CreateAttributeIconDocsVector(FlatBufferBuilder builder, Offset<AttributeIconDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAttributeIconDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AttributeIconDocRefData> EndAttributeIconDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttributeIconDocRefData>(o);
    }
    public static void FinishAttributeIconDocRefDataBuffer(FlatBufferBuilder builder, Offset<AttributeIconDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AttributeIconDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AttributeIconDocTable : IRefData
  {
    static string dataFile = "AttributeIconDoc.bytes";
    static AttributeIconDocRefData _m_RefData;
    static AttributeIconDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData and keyed by Id; key lookups read from here instead of scanning the
    /// buffer.
    /// </summary>
    static Dictionary<int, AttributeIconDoc> _DataDic = new Dictionary<int, AttributeIconDoc>();
    static AttributeIconDocTable _m_instace;

    public static AttributeIconDoc AttributeIconDocsByKey(int _key)
    {
      // A key absent from _DataDic, or any key before loading, logs an error naming the key and
      // returns FakeData instead of throwing.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.AttributeIconDocsLength;

        return 0;
      }
    }

    public static AttributeIconDoc AttributeIconDocs(int _index)
    {
      // An index at or past the row count logs and returns FakeData. LoadData's loop always stays
      // below Count, so it never reaches this path.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AttributeIconDocsLength)
      {
        AttributeIconDoc? _struct = _m_RefData.AttributeIconDocs(_index);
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
    static AttributeIconDoc FakeData()
    {
      // Row 0 is cached on first use, but the empty row is not, so an early miss does not block
      // row 0 once rows load.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.AttributeIconDocsLength == 0)
        return CLRefDataModule.EmptyRow<AttributeIconDoc>();
      _m_FakeData = _m_RefData.AttributeIconDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AttributeIconDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AttributeIconDocRefData.GetRootAsAttributeIconDocRefData(new ByteBuffer(_data));
        // Count is read once, after _m_RefData is set, so the loop sees the new vector length.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          AttributeIconDoc _doc = AttributeIconDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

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
