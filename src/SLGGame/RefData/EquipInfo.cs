/*
 * Maps the EquipInfo FlatBuffers schema and serves its rows through a static table keyed by Id.
 * EquipInfo views one row with nine fields: ints, two enums stored as sbytes, an int vector and
 * two vectors of 8-byte StructAttributeType values stored inline. EquipInfoRefData is the buffer
 * root, holding a vector of offsets to those rows. EquipInfoTable registers itself with
 * CLRefDataModule before the first scene; when Init runs, LoadData parses EquipInfo.bytes and
 * indexes the rows by Id, and later lookups read from that one buffer.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct EquipInfo : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot k lives at vtable offset 4 + 2k, so Id is slot 0 at offset 4 and Slot is slot 7 at
    /// offset 18; a 0 offset means the field is absent.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// StructAttributeType values lie inline, 8 bytes each, so element j is at vector start + 8j
    /// with no __indirect; j must stay below BaseValueLength.
    /// </summary>
    public StructAttributeType? BaseValue(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BaseValueLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Stored as one sbyte and cast back; an absent field reads as None.
    /// </summary>
    public EnumItemType EquipType { get { int o = __p.__offset(8); return o != 0 ? (EnumItemType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumItemType.None; } }
    /// <summary>
    /// PromotedId, RequireId and SeriesId default to 0, so a stored 0 and an absent field look the
    /// same.
    /// </summary>
    public int PromotedId { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int RequireId { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SeriesId { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints sit 4 bytes apart, at vector start + 4j; with no vector this returns 0, the same as a
    /// stored 0.
    /// </summary>
    public int SkillID(int j) { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SkillIDLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The default is Head, not None, so a row without this field reports Head.
    /// </summary>
    public EnumEquipSlot Slot { get { int o = __p.__offset(18); return o != 0 ? (EnumEquipSlot)__p.bb.GetSbyte(o + __p.bb_pos) : EnumEquipSlot.Head; } }
    /// <summary>
    /// Same inline 8-byte layout as BaseValue, at slot 8.
    /// </summary>
    public StructAttributeType? UpValue(int j) { int o = __p.__offset(20); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int UpValueLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Vector offsets must be built before this call, since no vector or table may be open when a
    /// table starts. The 4-byte fields go in first and the two sbyte fields last, which packs the
    /// table with less padding.
    /// </summary>
    public static Offset<EquipInfo> CreateEquipInfo(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset baseValueOffset = default(VectorOffset),
        EnumItemType equipType = EnumItemType.None,
        int promotedId = 0,
        int requireId = 0,
        int seriesId = 0,
        VectorOffset skillIDOffset = default(VectorOffset),
        EnumEquipSlot slot = EnumEquipSlot.Head,
        VectorOffset upValueOffset = default(VectorOffset)) {
      builder.StartTable(9);
      EquipInfo.AddUpValue(builder, upValueOffset);
      EquipInfo.AddSkillID(builder, skillIDOffset);
      EquipInfo.AddSeriesId(builder, seriesId);
      EquipInfo.AddRequireId(builder, requireId);
      EquipInfo.AddPromotedId(builder, promotedId);
      EquipInfo.AddBaseValue(builder, baseValueOffset);
      EquipInfo.AddId(builder, id);
      EquipInfo.AddSlot(builder, slot);
      EquipInfo.AddEquipType(builder, equipType);
      return EquipInfo.EndEquipInfo(builder);
    }

    public static void StartEquipInfo(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBaseValue(FlatBufferBuilder builder, VectorOffset baseValueOffset) { builder.AddOffset(1, baseValueOffset.Value, 0); }
    /// <summary>
    /// Element size is 8 with 4-byte alignment; the caller then writes each struct, last element
    /// first, and closes with builder.EndVector.
    /// </summary>
    public static void StartBaseValueVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    /// <summary>
    /// The enum is cast to sbyte; None equals the default 0 and is not written unless defaults are
    /// forced.
    /// </summary>
    public static void AddEquipType(FlatBufferBuilder builder, EnumItemType equipType) { builder.AddSbyte(2, (sbyte)equipType, 0); }
    public static void AddPromotedId(FlatBufferBuilder builder, int promotedId) { builder.AddInt(3, promotedId, 0); }
    public static void AddRequireId(FlatBufferBuilder builder, int requireId) { builder.AddInt(4, requireId, 0); }
    public static void AddSeriesId(FlatBufferBuilder builder, int seriesId) { builder.AddInt(5, seriesId, 0); }
    public static void AddSkillID(FlatBufferBuilder builder, VectorOffset skillIDOffset) { builder.AddOffset(6, skillIDOffset.Value, 0); }
    /// <summary>
    /// Adds from the last int down because the builder grows backward, which leaves the ints in
    /// array order.
    /// </summary>
    public static VectorOffset CreateSkillIDVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSkillIDVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// Head is 0, so writing Head stores nothing and the reader's Head default supplies it.
    /// </summary>
    public static void AddSlot(FlatBufferBuilder builder, EnumEquipSlot slot) { builder.AddSbyte(7, (sbyte)slot, 0); }
    public static void AddUpValue(FlatBufferBuilder builder, VectorOffset upValueOffset) { builder.AddOffset(8, upValueOffset.Value, 0); }
    public static void StartUpValueVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<EquipInfo> EndEquipInfo(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipInfo>(o);
    }
  };

  /// <summary>
  /// Root table with one field, slot 0: a vector of offsets to EquipInfo rows.
  /// </summary>
  public struct EquipInfoRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static EquipInfoRefData GetRootAsEquipInfoRefData(ByteBuffer _bb) { return GetRootAsEquipInfoRefData(_bb, new EquipInfoRefData()); }
    public static EquipInfoRefData GetRootAsEquipInfoRefData(ByteBuffer _bb, EquipInfoRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipInfoRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset that __indirect follows to the row; callers keep j below
    /// EquipInfosLength, as EquipInfoTable.EquipInfos does.
    /// </summary>
    public EquipInfo? EquipInfos(int j) { int o = __p.__offset(4); return o != 0 ? (EquipInfo?)(new EquipInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int EquipInfosLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<EquipInfoRefData> CreateEquipInfoRefData(FlatBufferBuilder builder,
        VectorOffset EquipInfosOffset = default(VectorOffset)) {
      builder.StartTable(1);
      EquipInfoRefData.AddEquipInfos(builder, EquipInfosOffset);
      return EquipInfoRefData.EndEquipInfoRefData(builder);
    }

    public static void StartEquipInfoRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddEquipInfos(FlatBufferBuilder builder, VectorOffset EquipInfosOffset) { builder.AddOffset(0, EquipInfosOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first so they end up in array order; each must come from this
    /// builder.
    /// </summary>
    public static VectorOffset CreateEquipInfosVector(FlatBufferBuilder builder, Offset<EquipInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartEquipInfosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<EquipInfoRefData> EndEquipInfoRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipInfoRefData>(o);
    }
    public static void FinishEquipInfoRefDataBuffer(FlatBufferBuilder builder, Offset<EquipInfoRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over EquipInfo.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class EquipInfoTable : IRefData
  {
    static string dataFile = "EquipInfo.bytes";
    /// <summary>
    /// Left default, with a null ByteBuffer, until a load succeeds; every accessor tests that
    /// first.
    /// </summary>
    static EquipInfoRefData _m_RefData;
    /// <summary>
    /// Caches row 0 after the first FakeData() call that finds rows.
    /// </summary>
    static EquipInfo _m_FakeData;
    /// <summary>
    /// Written only by LoadData; each value is a cursor into the buffer behind _m_RefData.
    /// </summary>
    static Dictionary<int, EquipInfo> _DataDic = new Dictionary<int, EquipInfo>();
    static EquipInfoTable _m_instace;

    /// <summary>
    /// Id lookup through _DataDic; for example, with Ids 1001 and 1002 loaded, asking for 1003 logs
    /// an error and returns row 0, which looks like a real row.
    /// </summary>
    public static EquipInfo EquipInfosByKey(int _key)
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
          return _m_RefData.EquipInfosLength;

        return 0;
      }
    }

    /// <summary>
    /// Reads by file position for 0 ≤ _index &lt; Count; an index at or past Count logs an error
    /// and returns FakeData().
    /// </summary>
    public static EquipInfo EquipInfos(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.EquipInfosLength)
      {
        EquipInfo? _struct = _m_RefData.EquipInfos(_index);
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
    static EquipInfo FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Only a real row is cached; the EmptyRow result is fetched again on each call while no rows
      // exist.
      if (_m_RefData.ByteBuffer == null || _m_RefData.EquipInfosLength == 0)
        return CLRefDataModule.EmptyRow<EquipInfo>();
      _m_FakeData = _m_RefData.EquipInfos(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new EquipInfoTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result skips loading; _m_RefData stays default and every lookup goes to FakeData().
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = EquipInfoRefData.GetRootAsEquipInfoRefData(new ByteBuffer(_data));
        // Count reads _m_RefData, so the root has to be assigned just above.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          EquipInfo _doc = EquipInfos(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // ContainsKey ran first, so Add never meets a duplicate and cannot throw for one.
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
