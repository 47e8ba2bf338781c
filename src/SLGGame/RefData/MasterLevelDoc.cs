/*
 * Reads master level rows, each holding only an Id, from a FlatBuffers file and serves them by
 * position. MasterLevelDoc is a view over one row in the shared buffer, and MasterLevelDocRefData
 * is a view over the root table whose vector lists the rows. Both carry static helpers for
 * building such a buffer. MasterLevelDocTable registers itself with CLRefDataModule before the
 * first scene loads, and Init then parses the file. Unlike the other tables, this one has no
 * lookup by Id, so callers walk the rows through Count and MasterLevelDocs.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct MasterLevelDoc : IFlatbufferObject
  {
    /// <summary>
    /// Holds the row's table position in the buffer. Reads go straight to the bytes each time.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterLevelDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 is field 0. An absent Id reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Does Start, AddId and End in one call. An id of 0 is left out of the buffer and reads back
    /// as 0.
    /// </summary>
    public static Offset<MasterLevelDoc> CreateMasterLevelDoc(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      MasterLevelDoc.AddId(builder, id);
      return MasterLevelDoc.EndMasterLevelDoc(builder);
    }

    public static void StartMasterLevelDoc(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<MasterLevelDoc> EndMasterLevelDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterLevelDoc>(o);
    }
  };

  public struct MasterLevelDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MasterLevelDocRefData GetRootAsMasterLevelDocRefData(ByteBuffer _bb) { return GetRootAsMasterLevelDocRefData(_bb, new MasterLevelDocRefData()); }
    /// <summary>
    /// The first int at Position is the root table's offset, relative to that Position.
    /// </summary>
    public static MasterLevelDocRefData GetRootAsMasterLevelDocRefData(ByteBuffer _bb, MasterLevelDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterLevelDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is the 4-byte offset at the vector start + j × 4, which __indirect follows to the
    /// row. j must stay below MasterLevelDocsLength, since it is not checked.
    /// </summary>
    public MasterLevelDoc? MasterLevelDocs(int j) { int o = __p.__offset(4); return o != 0 ? (MasterLevelDoc?)(new MasterLevelDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MasterLevelDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<MasterLevelDocRefData> CreateMasterLevelDocRefData(FlatBufferBuilder builder,
        VectorOffset MasterLevelDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MasterLevelDocRefData.AddMasterLevelDocs(builder, MasterLevelDocsOffset);
      return MasterLevelDocRefData.EndMasterLevelDocRefData(builder);
    }

    public static void StartMasterLevelDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMasterLevelDocs(FlatBufferBuilder builder, VectorOffset MasterLevelDocsOffset) { builder.AddOffset(0, MasterLevelDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder fills the buffer backwards, so data[0]
    /// becomes element 0.
    /// </summary>
    public static VectorOffset CreateMasterLevelDocsVector(FlatBufferBuilder builder, Offset<MasterLevelDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMasterLevelDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MasterLevelDocRefData> EndMasterLevelDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterLevelDocRefData>(o);
    }
    public static void FinishMasterLevelDocRefDataBuffer(FlatBufferBuilder builder, Offset<MasterLevelDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over MasterLevelDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class MasterLevelDocTable : IRefData
  {
    static string dataFile = "MasterLevelDoc.bytes";
    static MasterLevelDocRefData _m_RefData;
    static MasterLevelDoc _m_FakeData;
    static MasterLevelDocTable _m_instace;

    /// <summary>
    /// Stays 0 until LoadData has parsed a buffer.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.MasterLevelDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// An index at or past the row count, or a table with no loaded buffer, logs an error and
    /// returns FakeData.
    /// </summary>
    public static MasterLevelDoc MasterLevelDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.MasterLevelDocsLength)
      {
        MasterLevelDoc? _struct = _m_RefData.MasterLevelDocs(_index);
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
    static MasterLevelDoc FakeData()
    {
      // Row 0 is cached once a buffer is loaded. Before that, the empty row is returned uncached,
      // so later calls still pick up row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.MasterLevelDocsLength == 0)
        return CLRefDataModule.EmptyRow<MasterLevelDoc>();
      _m_FakeData = _m_RefData.MasterLevelDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, which hands the table to CLRefDataModule.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new MasterLevelDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // Only the root is parsed here. Rows are read from the buffer on each access, with no pass
      // over them at load time.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = MasterLevelDocRefData.GetRootAsMasterLevelDocRefData(new ByteBuffer(_data));
      }
    }

    /// <summary>
    /// CLRefDataModule calls this on the instance that Register handed it.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
