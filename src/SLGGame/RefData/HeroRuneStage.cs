/*
 * Serves the HeroRuneStage.bytes FlatBuffers file as read-only rows, each with an id, attribute
 * and icon vectors, a gold cost, a hero level limit, a name and an int list. HeroRuneStage reads
 * fields in place from the shared ByteBuffer. HeroRuneStageRefData is the root table, and its
 * single field is the row vector. HeroRuneStageTable keeps the parsed root and an Id-keyed
 * dictionary in static fields. Register queues the table with CLRefDataModule before the first
 * scene. Lookups return real rows only after that module's Init calls LoadData; before that they
 * log and fall back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroRuneStage : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroRuneStage __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slots step by 2 from 4, one per field in declaration order, so Id is 4, CostGold is 8
    /// and RankTalList is 16. A 0 from __offset means the field was omitted, and the default is
    /// returned.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public StructAttributeType? AttributeType(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int AttributeTypeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// A cost of 0 is never written, because AddCostGold passes 0 as the default, so reading 0
    /// covers both an explicit and an absent value.
    /// </summary>
    public int CostGold { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroLevelLimit { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public StructCommonResource? Icon(int j) { int o = __p.__offset(12); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// __string decodes the UTF-8 bytes into a new string on every read. The result is null when
    /// the row has no name.
    /// </summary>
    public string Name { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Ints sit inline four bytes apart, so with the vector at position 200, j = 2 reads from 208.
    /// j must be below RankTalListLength, and the result is 0 when the vector is absent.
    /// </summary>
    public int RankTalList(int j) { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RankTalListLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroRuneStage> CreateHeroRuneStage(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset attributeTypeOffset = default(VectorOffset),
        int costGold = 0,
        int heroLevelLimit = 0,
        VectorOffset iconOffset = default(VectorOffset),
        StringOffset nameOffset = default(StringOffset),
        VectorOffset rankTalListOffset = default(VectorOffset)) {
      // Fields go in from the highest slot down. Every value here is four bytes wide, so no
      // padding is needed between them. Strings and vectors must already exist in the builder,
      // because it cannot build them while this table is open.
      builder.StartTable(7);
      HeroRuneStage.AddRankTalList(builder, rankTalListOffset);
      HeroRuneStage.AddName(builder, nameOffset);
      HeroRuneStage.AddIcon(builder, iconOffset);
      HeroRuneStage.AddHeroLevelLimit(builder, heroLevelLimit);
      HeroRuneStage.AddCostGold(builder, costGold);
      HeroRuneStage.AddAttributeType(builder, attributeTypeOffset);
      HeroRuneStage.AddId(builder, id);
      return HeroRuneStage.EndHeroRuneStage(builder);
    }

    public static void StartHeroRuneStage(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAttributeType(FlatBufferBuilder builder, VectorOffset attributeTypeOffset) { builder.AddOffset(1, attributeTypeOffset.Value, 0); }
    public static void StartAttributeTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCostGold(FlatBufferBuilder builder, int costGold) { builder.AddInt(2, costGold, 0); }
    public static void AddHeroLevelLimit(FlatBufferBuilder builder, int heroLevelLimit) { builder.AddInt(3, heroLevelLimit, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(4, iconOffset.Value, 0); }
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(5, nameOffset.Value, 0); }
    public static void AddRankTalList(FlatBufferBuilder builder, VectorOffset rankTalListOffset) { builder.AddOffset(6, rankTalListOffset.Value, 0); }
    /// <summary>
    /// Pushes data from the last element to the first because the builder writes backwards. This
    /// leaves data[0] at the lowest address, so it reads back as index 0.
    /// </summary>
    public static VectorOffset CreateRankTalListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRankTalListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroRuneStage> EndHeroRuneStage(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroRuneStage>(o);
    }
  };

  public struct HeroRuneStageRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroRuneStageRefData GetRootAsHeroRuneStageRefData(ByteBuffer _bb) { return GetRootAsHeroRuneStageRefData(_bb, new HeroRuneStageRefData()); }
    /// <summary>
    /// A finished buffer starts with a 4-byte offset to the root table, measured from where that
    /// offset is read. At Position 0 with a stored 12, the root table is at 12.
    /// </summary>
    public static HeroRuneStageRefData GetRootAsHeroRuneStageRefData(ByteBuffer _bb, HeroRuneStageRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroRuneStageRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets to tables. The element at vector start + j * 4 is passed to
    /// __indirect, which adds the stored offset to that element's own position.
    /// </summary>
    public HeroRuneStage? HeroRuneStages(int j) { int o = __p.__offset(4); return o != 0 ? (HeroRuneStage?)(new HeroRuneStage()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroRuneStagesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroRuneStageRefData> CreateHeroRuneStageRefData(FlatBufferBuilder builder,
        VectorOffset HeroRuneStagesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroRuneStageRefData.AddHeroRuneStages(builder, HeroRuneStagesOffset);
      return HeroRuneStageRefData.EndHeroRuneStageRefData(builder);
    }

    public static void StartHeroRuneStageRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroRuneStages(FlatBufferBuilder builder, VectorOffset HeroRuneStagesOffset) { builder.AddOffset(0, HeroRuneStagesOffset.Value, 0); }
    public static VectorOffset CreateHeroRuneStagesVector(FlatBufferBuilder builder, Offset<HeroRuneStage>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroRuneStagesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroRuneStageRefData> EndHeroRuneStageRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroRuneStageRefData>(o);
    }
    public static void FinishHeroRuneStageRefDataBuffer(FlatBufferBuilder builder, Offset<HeroRuneStageRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroRuneStage.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroRuneStageTable : IRefData
  {
    static string dataFile = "HeroRuneStage.bytes";
    static HeroRuneStageRefData _m_RefData;
    static HeroRuneStage _m_FakeData;
    static Dictionary<int, HeroRuneStage> _DataDic = new Dictionary<int, HeroRuneStage>();
    static HeroRuneStageTable _m_instace;

    /// <summary>
    /// A miss, or any call made before loading, logs an error and returns FakeData. The result is
    /// therefore never null, and callers must compare its Id with _key to detect a miss.
    /// </summary>
    public static HeroRuneStage HeroRuneStagesByKey(int _key)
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
          return _m_RefData.HeroRuneStagesLength;

        return 0;
      }
    }

    public static HeroRuneStage HeroRuneStages(int _index)
    {
      // Only the upper bound is tested, so _index must be at least 0.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroRuneStagesLength)
      {
        HeroRuneStage? _struct = _m_RefData.HeroRuneStages(_index);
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
    static HeroRuneStage FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Before loading, or with an empty vector, nothing is cached, so a later call made after
      // LoadData can still pick up row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroRuneStagesLength == 0)
        return CLRefDataModule.EmptyRow<HeroRuneStage>();
      _m_FakeData = _m_RefData.HeroRuneStages(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new HeroRuneStageTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The ByteBuffer uses _data directly, and every row kept in _DataDic points into it, so
        // the array must not be changed after this point.
        _m_RefData = HeroRuneStageRefData.GetRootAsHeroRuneStageRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          HeroRuneStage _doc = HeroRuneStages(i);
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

    /// <summary>
    /// Runs LoadData. The static fields it fills are shared by every instance.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
