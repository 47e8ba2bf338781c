/*
 * Loads castle appointment rows from a FlatBuffers binary and serves them by position only; this
 * table builds no key lookup. CastleAppointDocRefData is the root table, and it holds a vector of
 * CastleAppointDoc tables. Each row reads its fields lazily from the shared ByteBuffer whenever
 * they are accessed. CastleAppointDocTable registers itself with CLRefDataModule before the first
 * scene loads, and its Init parses the file into the static _m_RefData. Until then every accessor
 * sees a null buffer, so Count is 0 and lookups fall back to an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds only a table position and the buffer, so copying it is cheap. Each property resolves its
  /// field through the vtable on every read.
  /// </summary>
  public struct CastleAppointDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CastleAppointDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset returns 0 for a field that was never written. The builder skips a field whose value
    /// equals its default, so an Id of 0 is not stored and reads back as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Attribute entries are 8-byte structs stored inline, so entry j starts at the vector start
    /// plus j*8; for example, j=2 is 16 bytes in. Callers keep j below AttributeLength.
    /// </summary>
    public StructAttributeType? Attribute(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int AttributeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int CastleLevel { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    /// <summary>
    /// The name string and the attribute vector must already be finished, because the builder
    /// cannot start a table while another object is open. Each Add names its own slot, so the call
    /// order does not decide where a value lands.
    /// </summary>
    public static Offset<CastleAppointDoc> CreateCastleAppointDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset attributeOffset = default(VectorOffset),
        int castleLevel = 0,
        int level = 0,
        StringOffset nameOffset = default(StringOffset)) {
      builder.StartTable(5);
      CastleAppointDoc.AddName(builder, nameOffset);
      CastleAppointDoc.AddLevel(builder, level);
      CastleAppointDoc.AddCastleLevel(builder, castleLevel);
      CastleAppointDoc.AddAttribute(builder, attributeOffset);
      CastleAppointDoc.AddId(builder, id);
      return CastleAppointDoc.EndCastleAppointDoc(builder);
    }

    public static void StartCastleAppointDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAttribute(FlatBufferBuilder builder, VectorOffset attributeOffset) { builder.AddOffset(1, attributeOffset.Value, 0); }
    /// <summary>
    /// The caller writes the 8-byte structs from last to first and then calls EndVector to get the
    /// offset that AddAttribute takes.
    /// </summary>
    public static void StartAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCastleLevel(FlatBufferBuilder builder, int castleLevel) { builder.AddInt(2, castleLevel, 0); }
    public static void AddLevel(FlatBufferBuilder builder, int level) { builder.AddInt(3, level, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(4, nameOffset.Value, 0); }
    public static Offset<CastleAppointDoc> EndCastleAppointDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CastleAppointDoc>(o);
    }
  };

  public struct CastleAppointDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static CastleAppointDocRefData GetRootAsCastleAppointDocRefData(ByteBuffer _bb) { return GetRootAsCastleAppointDocRefData(_bb, new CastleAppointDocRefData()); }
    /// <summary>
    /// The four bytes at Position hold the root table's offset relative to Position, so the root
    /// sits at Position plus that value.
    /// </summary>
    public static CastleAppointDocRefData GetRootAsCastleAppointDocRefData(ByteBuffer _bb, CastleAppointDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CastleAppointDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets rather than the rows themselves. Slot j is at the vector
    /// start plus j*4 (j=3 gives 12), and __indirect follows that offset to the row.
    /// </summary>
    public CastleAppointDoc? CastleAppointDocs(int j) { int o = __p.__offset(4); return o != 0 ? (CastleAppointDoc?)(new CastleAppointDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int CastleAppointDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<CastleAppointDocRefData> CreateCastleAppointDocRefData(FlatBufferBuilder builder,
        VectorOffset CastleAppointDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      CastleAppointDocRefData.AddCastleAppointDocs(builder, CastleAppointDocsOffset);
      return CastleAppointDocRefData.EndCastleAppointDocRefData(builder);
    }

    public static void StartCastleAppointDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddCastleAppointDocs(FlatBufferBuilder builder, VectorOffset CastleAppointDocsOffset) { builder.AddOffset(0, CastleAppointDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are added from the last index down and the
    /// vector reads in array order.
    /// </summary>
    public static VectorOffset CreateCastleAppointDocsVector(FlatBufferBuilder builder, Offset<CastleAppointDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartCastleAppointDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<CastleAppointDocRefData> EndCastleAppointDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CastleAppointDocRefData>(o);
    }
    public static void FinishCastleAppointDocRefDataBuffer(FlatBufferBuilder builder, Offset<CastleAppointDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over CastleAppointDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class CastleAppointDocTable : IRefData
  {
    static string dataFile = "CastleAppointDoc.bytes";
    static CastleAppointDocRefData _m_RefData;
    static CastleAppointDoc _m_FakeData;
    static CastleAppointDocTable _m_instace;

    public static int Count
    {
      get
      {
        // _m_RefData stays default until LoadData succeeds, and its ByteBuffer is null until then.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.CastleAppointDocsLength;

        return 0;
      }
    }

    public static CastleAppointDoc CastleAppointDocs(int _index)
    {
      // An index that is out of range, or any index before loading, logs an error and returns the
      // fallback row instead of throwing.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.CastleAppointDocsLength)
      {
        CastleAppointDoc? _struct = _m_RefData.CastleAppointDocs(_index);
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
    static CastleAppointDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.CastleAppointDocsLength == 0)
        return CLRefDataModule.EmptyRow<CastleAppointDoc>();
      // With at least one row the vector exists, so index 0 always yields a value here. The result
      // is cached and later calls return it directly.
      _m_FakeData = _m_RefData.CastleAppointDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads. It only hands the instance to CLRefDataModule
    /// and reads no data itself.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new CastleAppointDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData untouched, so the table keeps reporting no rows.
      if (_data != null)
      {
        _m_RefData = CastleAppointDocRefData.GetRootAsCastleAppointDocRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
