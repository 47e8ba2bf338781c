/*
 * Holds science rows in a FlatBuffers buffer and serves them by position or by Id. Each ScienceDoc
 * holds scalar fields, two int lists RequireId1 and RequireId2, and a list of 8-byte
 * StructBuildingUpgradeCost entries stored inline. ScienceDocRefData is the root and holds a
 * vector of offsets to these rows. ScienceDocTable hands itself to CLRefDataModule before the
 * first scene loads. Its Init reads ScienceDoc.bytes into _m_RefData and indexes every row into
 * _DataDic by Id. Misses by key or by index log an error and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ScienceDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ScienceDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// CostType entries are structs stored inline in the vector, not offsets, so entry j starts at
    /// j * 8 with no __indirect. A row with no costs has CostTypeLength 0, and CostType returns
    /// null.
    /// </summary>
    public StructBuildingUpgradeCost? CostType(int j) { int o = __p.__offset(6); return o != 0 ? (StructBuildingUpgradeCost?)(new StructBuildingUpgradeCost()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int CostTypeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int ScienceId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ScienceLv { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Both enums are single signed bytes cast back on read, and an absent field reads as None.
    /// </summary>
    public EnumSciencePlusType SciencePlusType { get { int o = __p.__offset(12); return o != 0 ? (EnumSciencePlusType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSciencePlusType.None; } }
    public EnumScienceType ScienceType { get { int o = __p.__offset(14); return o != 0 ? (EnumScienceType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumScienceType.None; } }
    public int Score { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// RequireId1 and RequireId2 are inline int vectors, and entry j is the 4-byte int at j * 4.
    /// When a vector is absent, any j reads 0, the same as a stored 0, so use the Length getters to
    /// tell an empty list from zeros.
    /// </summary>
    public int RequireId1(int j) { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireId1Length { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int RequireId2(int j) { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireId2Length { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// CostTime is slot 9, read at vtable offset 4 + 2 × 9 = 22. It pairs with AddCostTime below
    /// even though its getter comes after the list fields.
    /// </summary>
    public int CostTime { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<ScienceDoc> CreateScienceDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset costTypeOffset = default(VectorOffset),
        int scienceId = 0,
        int scienceLv = 0,
        EnumSciencePlusType sciencePlusType = EnumSciencePlusType.None,
        EnumScienceType scienceType = EnumScienceType.None,
        int score = 0,
        VectorOffset requireId1Offset = default(VectorOffset),
        VectorOffset requireId2Offset = default(VectorOffset),
        int costTime = 0) {
      // Ten slots are reserved. The 4-byte ints and offsets are added before the two 1-byte enums
      // to keep padding low, and every Add names its own slot, so this order moves no value. All
      // vector offsets must be built before this call.
      builder.StartTable(10);
      ScienceDoc.AddCostTime(builder, costTime);
      ScienceDoc.AddRequireId1(builder, requireId1Offset);
      ScienceDoc.AddRequireId2(builder, requireId2Offset);
      ScienceDoc.AddScore(builder, score);
      ScienceDoc.AddScienceLv(builder, scienceLv);
      ScienceDoc.AddScienceId(builder, scienceId);
      ScienceDoc.AddCostType(builder, costTypeOffset);
      ScienceDoc.AddId(builder, id);
      ScienceDoc.AddScienceType(builder, scienceType);
      ScienceDoc.AddSciencePlusType(builder, sciencePlusType);
      return ScienceDoc.EndScienceDoc(builder);
    }

    public static void StartScienceDoc(FlatBufferBuilder builder) { builder.StartTable(10); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCostType(FlatBufferBuilder builder, VectorOffset costTypeOffset) { builder.AddOffset(1, costTypeOffset.Value, 0); }
    /// <summary>
    /// Struct elements sit inline in the vector. Between this call and builder.EndVector(), the
    /// caller writes each 8-byte StructBuildingUpgradeCost entry, last first, so that entry 0 reads
    /// back first.
    /// </summary>
    public static void StartCostTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddScienceId(FlatBufferBuilder builder, int scienceId) { builder.AddInt(2, scienceId, 0); }
    public static void AddScienceLv(FlatBufferBuilder builder, int scienceLv) { builder.AddInt(3, scienceLv, 0); }
    public static void AddSciencePlusType(FlatBufferBuilder builder, EnumSciencePlusType sciencePlusType) { builder.AddSbyte(4, (sbyte)sciencePlusType, 0); }
    public static void AddScienceType(FlatBufferBuilder builder, EnumScienceType scienceType) { builder.AddSbyte(5, (sbyte)scienceType, 0); }
    public static void AddScore(FlatBufferBuilder builder, int score) { builder.AddInt(6, score, 0); }
    /// <summary>
    /// Slot numbers do not follow declaration order here: CostTime is slot 9, while RequireId1 and
    /// RequireId2 below are slots 7 and 8.
    /// </summary>
    public static void AddCostTime(FlatBufferBuilder builder, int costTime) { builder.AddInt(9, costTime, 0); }
    public static void AddRequireId1(FlatBufferBuilder builder, VectorOffset requireId1Offset) { builder.AddOffset(7, requireId1Offset.Value, 0); }
    /// <summary>
    /// Ints are added last to first so that data[0] becomes RequireId1(0). For example, [5, 7]
    /// reads back 5 then 7.
    /// </summary>
    public static VectorOffset CreateRequireId1Vector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void AddRequireId2(FlatBufferBuilder builder, VectorOffset requireId2Offset) { builder.AddOffset(8, requireId2Offset.Value, 0); }
    public static VectorOffset CreateRequireId2Vector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static Offset<ScienceDoc> EndScienceDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ScienceDoc>(o);
    }
  };

  public struct ScienceDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ScienceDocRefData GetRootAsScienceDocRefData(ByteBuffer _bb) { return GetRootAsScienceDocRefData(_bb, new ScienceDocRefData()); }
    public static ScienceDocRefData GetRootAsScienceDocRefData(ByteBuffer _bb, ScienceDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ScienceDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are offsets in the vector, so entry j at j * 4 is followed through __indirect to reach
    /// the table. j must stay below ScienceDocsLength.
    /// </summary>
    public ScienceDoc? ScienceDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ScienceDoc?)(new ScienceDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ScienceDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ScienceDocRefData> CreateScienceDocRefData(FlatBufferBuilder builder,
        VectorOffset ScienceDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ScienceDocRefData.AddScienceDocs(builder, ScienceDocsOffset);
      return ScienceDocRefData.EndScienceDocRefData(builder);
    }

    public static void StartScienceDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddScienceDocs(FlatBufferBuilder builder, VectorOffset ScienceDocsOffset) { builder.AddOffset(0, ScienceDocsOffset.Value, 0); }
    public static VectorOffset CreateScienceDocsVector(FlatBufferBuilder builder, Offset<ScienceDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartScienceDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ScienceDocRefData> EndScienceDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ScienceDocRefData>(o);
    }
    public static void FinishScienceDocRefDataBuffer(FlatBufferBuilder builder, Offset<ScienceDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ScienceDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ScienceDocTable : IRefData
  {
    static string dataFile = "ScienceDoc.bytes";
    static ScienceDocRefData _m_RefData;
    static ScienceDoc _m_FakeData;
    /// <summary>
    /// Each value is a row view into the loaded buffer, and LoadData is the only place that adds
    /// entries.
    /// </summary>
    static Dictionary<int, ScienceDoc> _DataDic = new Dictionary<int, ScienceDoc>();
    static ScienceDocTable _m_instace;

    public static ScienceDoc ScienceDocsByKey(int _key)
    {
      // A missing key logs an error and returns row 0 of the file, whose Id is not the key asked
      // for. For example, an absent 42 returns the first row with that row's own Id.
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
          return _m_RefData.ScienceDocsLength;

        return 0;
      }
    }

    public static ScienceDoc ScienceDocs(int _index)
    {
      // Only the upper bound is checked. At or past ScienceDocsLength, the call logs an error and
      // returns FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ScienceDocsLength)
      {
        ScienceDoc? _struct = _m_RefData.ScienceDocs(_index);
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
    static ScienceDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Without rows, the empty row is returned but not cached, so EmptyRow is asked again on each
      // call.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ScienceDocsLength == 0)
        return CLRefDataModule.EmptyRow<ScienceDoc>();
      _m_FakeData = _m_RefData.ScienceDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ScienceDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData must be assigned before Count and ScienceDocs are read below, or both would
        // report no rows.
        _m_RefData = ScienceDocRefData.GetRootAsScienceDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ScienceDoc _doc = ScienceDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // The duplicate is logged as a plain message, not an error, and the skipped row stays
            // reachable by index only.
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
