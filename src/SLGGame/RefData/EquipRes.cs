/*
 * Reads equipment rows from the flat buffer file EquipRes.bytes and serves them by Id or by
 * position. EquipResRefData is the root table and holds a vector of offsets to EquipRes tables.
 * Each EquipRes is only a position in the shared byte buffer, so every field read decodes bytes on
 * demand. EquipResTable registers itself with CLRefDataModule before the first scene loads, and
 * its Init fills an Id-to-row dictionary. Until that has run, every lookup logs an error and
 * returns the row from FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct EquipRes : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipRes __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset returns 0 when the field was never written, so a missing Id reads as 0, and all
    /// such rows share key 0 in the table's dictionary.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Buffability is a vector of inline structs 8 bytes wide, so element j starts at the vector
    /// base plus j * 8. Nothing checks j here, so callers keep it below BuffabilityLength.
    /// </summary>
    public StructAttributeType? Buffability(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BuffabilityLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int MinLv { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<EquipRes> CreateEquipRes(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset buffabilityOffset = default(VectorOffset),
        int minLv = 0) {
      // StartTable(3) sizes the vtable for slots 0..2, which map to the reader offsets 4, 6 and 8
      // (4 + 2 * slot).
      builder.StartTable(3);
      EquipRes.AddMinLv(builder, minLv);
      EquipRes.AddBuffability(builder, buffabilityOffset);
      EquipRes.AddId(builder, id);
      return EquipRes.EndEquipRes(builder);
    }

    public static void StartEquipRes(FlatBufferBuilder builder) { builder.StartTable(3); }
    /// <summary>
    /// AddInt with default 0 skips the write when id is 0, which is why the reader must treat an
    /// absent field as 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBuffability(FlatBufferBuilder builder, VectorOffset buffabilityOffset) { builder.AddOffset(1, buffabilityOffset.Value, 0); }
    /// <summary>
    /// Element size 8 and alignment 4 match the 8-byte stride that Buffability reads with. The
    /// caller writes the structs last to first and ends the vector itself.
    /// </summary>
    public static void StartBuffabilityVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddMinLv(FlatBufferBuilder builder, int minLv) { builder.AddInt(2, minLv, 0); }
    public static Offset<EquipRes> EndEquipRes(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipRes>(o);
    }
  };

  public struct EquipResRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static EquipResRefData GetRootAsEquipResRefData(ByteBuffer _bb) { return GetRootAsEquipResRefData(_bb, new EquipResRefData()); }
    /// <summary>
    /// The four bytes at the buffer position hold the root table's offset, and adding the position
    /// turns it into an absolute index.
    /// </summary>
    public static EquipResRefData GetRootAsEquipResRefData(ByteBuffer _bb, EquipResRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipResRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vector elements are 4-byte offsets rather than rows, so __indirect follows element j to the
    /// EquipRes table it points at.
    /// </summary>
    public EquipRes? EquipRess(int j) { int o = __p.__offset(4); return o != 0 ? (EquipRes?)(new EquipRes()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int EquipRessLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<EquipResRefData> CreateEquipResRefData(FlatBufferBuilder builder,
        VectorOffset EquipRessOffset = default(VectorOffset)) {
      builder.StartTable(1);
      EquipResRefData.AddEquipRess(builder, EquipRessOffset);
      return EquipResRefData.EndEquipResRefData(builder);
    }

    public static void StartEquipResRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddEquipRess(FlatBufferBuilder builder, VectorOffset EquipRessOffset) { builder.AddOffset(0, EquipRessOffset.Value, 0); }
    /// <summary>
    /// The builder fills its buffer from the end backwards, so offsets are added last to first to
    /// leave data[0] at index 0 when read.
    /// </summary>
    public static VectorOffset CreateEquipRessVector(FlatBufferBuilder builder, Offset<EquipRes>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartEquipRessVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<EquipResRefData> EndEquipResRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipResRefData>(o);
    }
    public static void FinishEquipResRefDataBuffer(FlatBufferBuilder builder, Offset<EquipResRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over EquipRes.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class EquipResTable : IRefData
  {
    static string dataFile = "EquipRes.bytes";
    static EquipResRefData _m_RefData;
    static EquipRes _m_FakeData;
    static Dictionary<int, EquipRes> _DataDic = new Dictionary<int, EquipRes>();
    static EquipResTable _m_instace;

    /// <summary>
    /// A miss never throws: it logs the key and still hands back a row, either row 0 or an all-zero
    /// row.
    /// </summary>
    public static EquipRes EquipRessByKey(int _key)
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
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.EquipRessLength;

        return 0;
      }
    }

    /// <summary>
    /// Only the upper bound is tested, so with 3 rows index 3 logs and returns FakeData.
    /// </summary>
    public static EquipRes EquipRess(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.EquipRessLength)
      {
        EquipRes? _struct = _m_RefData.EquipRess(_index);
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
    static EquipRes FakeData()
    {
      // A default struct has a null buffer, so a non-null buffer means row 0 has already been
      // cached.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so a call after a later load can still pick up row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.EquipRessLength == 0)
        return CLRefDataModule.EmptyRow<EquipRes>();
      // Value cannot throw here because the vector was just shown to exist with at least one row.
      _m_FakeData = _m_RefData.EquipRess(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this automatically before the first scene loads. The instance is kept in a
    /// static field so CLRefDataModule can later call its Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new EquipResTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // With no data the root stays default with a null buffer, so Count is 0 and every lookup
      // falls through to FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = EquipResRefData.GetRootAsEquipResRefData(new ByteBuffer(_data));
        // Count is read after the assignment above, so it reflects the newly loaded buffer.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is below Count, so this yields a real row and never the FakeData fallback.
          EquipRes _doc = EquipRess(i);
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
