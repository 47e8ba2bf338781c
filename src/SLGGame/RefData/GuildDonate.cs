/*
 * Loads the GuildDonate rows from a FlatBuffers data file and serves them by id or by position.
 * Register passes a GuildDonateTable to CLRefDataModule, and Init runs LoadData. LoadData points
 * _m_RefData at the root table and stores each row view in _DataDic keyed by Id, keeping the first
 * row for any repeated id. A GuildDonate row carries an id, three int amounts and two inline
 * vectors of 8-byte structs for cost and reward, all decoded from the shared buffer on each
 * access. Misses and calls made before loading log an error and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GuildDonate : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildDonate __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// An absent Id reads as 0, so a row written with id 0 and a row with no id look the same and
    /// share key 0 in _DataDic.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Cost and reward vectors hold 8-byte structs inline: element j starts at j * 8 with no
    /// indirection. j is not checked here, so compare it with the matching Length first.
    /// </summary>
    public StructCostMaterialList? DonateCost(int j) { int o = __p.__offset(6); return o != 0 ? (StructCostMaterialList?)(new StructCostMaterialList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int DonateCostLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public StructRewardItemlList? DonateReward(int j) { int o = __p.__offset(8); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int DonateRewardLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Slots 10, 12 and 14 hold fields 3 to 5. Each returns 0 when the builder skipped a zero
    /// value.
    /// </summary>
    public int GuildContribution { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int GuildExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int GuildLiveness { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<GuildDonate> CreateGuildDonate(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset donateCostOffset = default(VectorOffset),
        VectorOffset donateRewardOffset = default(VectorOffset),
        int guildContribution = 0,
        int guildExp = 0,
        int guildLiveness = 0) {
      // All six fields are 4 bytes wide, so adding them from the last slot to the first has no
      // effect on padding or on reading. Both vectors must be finished before StartTable is
      // called.
      builder.StartTable(6);
      GuildDonate.AddGuildLiveness(builder, guildLiveness);
      GuildDonate.AddGuildExp(builder, guildExp);
      GuildDonate.AddGuildContribution(builder, guildContribution);
      GuildDonate.AddDonateReward(builder, donateRewardOffset);
      GuildDonate.AddDonateCost(builder, donateCostOffset);
      GuildDonate.AddId(builder, id);
      return GuildDonate.EndGuildDonate(builder);
    }

    public static void StartGuildDonate(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddDonateCost(FlatBufferBuilder builder, VectorOffset donateCostOffset) { builder.AddOffset(1, donateCostOffset.Value, 0); }
    /// <summary>
    /// Opens an 8-byte, 4-aligned struct vector. The caller writes the elements last-first, then
    /// calls builder.EndVector and passes the result to AddDonateCost; StartDonateRewardVector
    /// works the same way.
    /// </summary>
    public static void StartDonateCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddDonateReward(FlatBufferBuilder builder, VectorOffset donateRewardOffset) { builder.AddOffset(2, donateRewardOffset.Value, 0); }
    public static void StartDonateRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddGuildContribution(FlatBufferBuilder builder, int guildContribution) { builder.AddInt(3, guildContribution, 0); }
    public static void AddGuildExp(FlatBufferBuilder builder, int guildExp) { builder.AddInt(4, guildExp, 0); }
    public static void AddGuildLiveness(FlatBufferBuilder builder, int guildLiveness) { builder.AddInt(5, guildLiveness, 0); }
    public static Offset<GuildDonate> EndGuildDonate(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildDonate>(o);
    }
  };

  public struct GuildDonateRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GuildDonateRefData GetRootAsGuildDonateRefData(ByteBuffer _bb) { return GetRootAsGuildDonateRefData(_bb, new GuildDonateRefData()); }
    /// <summary>
    /// Adds Position to the 4-byte offset at the buffer's start to find the root table.
    /// </summary>
    public static GuildDonateRefData GetRootAsGuildDonateRefData(ByteBuffer _bb, GuildDonateRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildDonateRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is a 4-byte offset at j * 4; __indirect turns it into the row table's absolute
    /// position.
    /// </summary>
    public GuildDonate? GuildDonates(int j) { int o = __p.__offset(4); return o != 0 ? (GuildDonate?)(new GuildDonate()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GuildDonatesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildDonateRefData> CreateGuildDonateRefData(FlatBufferBuilder builder,
        VectorOffset GuildDonatesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildDonateRefData.AddGuildDonates(builder, GuildDonatesOffset);
      return GuildDonateRefData.EndGuildDonateRefData(builder);
    }

    public static void StartGuildDonateRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildDonates(FlatBufferBuilder builder, VectorOffset GuildDonatesOffset) { builder.AddOffset(0, GuildDonatesOffset.Value, 0); }
    /// <summary>
    /// Reversed addition suits a back-to-front builder. For data {A, B}, B goes in first, and index
    /// 0 still reads A.
    /// </summary>
    public static VectorOffset CreateGuildDonatesVector(FlatBufferBuilder builder, Offset<GuildDonate>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildDonatesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildDonateRefData> EndGuildDonateRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildDonateRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer, which is what GetRootAsGuildDonateRefData
    /// reads back.
    /// </summary>
    public static void FinishGuildDonateRefDataBuffer(FlatBufferBuilder builder, Offset<GuildDonateRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildDonate.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildDonateTable : IRefData
  {
    static string dataFile = "GuildDonate.bytes";
    static GuildDonateRefData _m_RefData;
    static GuildDonate _m_FakeData;
    static Dictionary<int, GuildDonate> _DataDic = new Dictionary<int, GuildDonate>();
    static GuildDonateTable _m_instace;

    public static GuildDonate GuildDonatesByKey(int _key)
    {
      // A hit returns the view stored during loading. A miss, or any call before loading, logs the
      // key and returns the fallback.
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
          return _m_RefData.GuildDonatesLength;

        return 0;
      }
    }

    public static GuildDonate GuildDonates(int _index)
    {
      // Without a buffer, or with an index of at least GuildDonatesLength, the error is logged and
      // the fallback returned.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildDonatesLength)
      {
        GuildDonate? _struct = _m_RefData.GuildDonates(_index);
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
    static GuildDonate FakeData()
    {
      // Row 0 is taken once and cached; while no rows are loaded, the empty row is returned
      // without being stored.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildDonatesLength == 0)
        return CLRefDataModule.EmptyRow<GuildDonate>();
      _m_FakeData = _m_RefData.GuildDonates(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity runs this once before the first scene loads, and CLRefDataModule then owns the call
      // to Init.
      _m_instace = new GuildDonateTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData is assigned first, because Count reads it and would be 0 without it.
        _m_RefData = GuildDonateRefData.GetRootAsGuildDonateRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          GuildDonate _doc = GuildDonates(i);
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
    /// When no bytes come back, the dictionary stays empty and every keyed lookup falls back.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
