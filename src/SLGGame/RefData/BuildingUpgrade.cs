/*
 * Loads building-upgrade rows from a FlatBuffers file and serves them by Id, by position or as a
 * membership test. BuildingUpgradeRefData is the root table, and its vector of offsets points at
 * BuildingUpgrade tables. Each row carries scalars, an inline vector of 8-byte cost structs and a
 * vector of ints. BuildingUpgradeTable registers before the first scene loads, and its Init runs
 * LoadData, which fills an Id dictionary from the shared buffer. Every static lookup checks that
 * buffer first, so calls made before loading report nothing or return FakeData's row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingUpgrade : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingUpgrade __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Cost entries are structs stored inline rather than by offset, so element j sits at the
    /// vector start plus j*8 and no __indirect is needed. For j = 2 that is 16 bytes in. When the
    /// field is absent the result is null, not an empty entry.
    /// </summary>
    public StructBuildingUpgradeCost? BuildingUpgradeCost(int j) { int o = __p.__offset(6); return o != 0 ? (StructBuildingUpgradeCost?)(new StructBuildingUpgradeCost()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BuildingUpgradeCostLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int CostTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int PlayerExp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Prosperity { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints are stored directly in the vector, 4 bytes each. When the field is absent, any j
    /// returns 0 instead of failing, so check RequireIdLength to tell an empty list from a stored
    /// 0.
    /// </summary>
    public int RequireId(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireIdLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int Score { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<BuildingUpgrade> CreateBuildingUpgrade(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset buildingUpgradeCostOffset = default(VectorOffset),
        int costTime = 0,
        int playerExp = 0,
        int prosperity = 0,
        VectorOffset requireIdOffset = default(VectorOffset),
        int score = 0) {
      // Fields go in from last slot to first. All seven are 4-byte values or offsets, so order
      // does not change alignment. Vector offsets must come from this same builder, created before
      // StartTable.
      builder.StartTable(7);
      BuildingUpgrade.AddScore(builder, score);
      BuildingUpgrade.AddRequireId(builder, requireIdOffset);
      BuildingUpgrade.AddProsperity(builder, prosperity);
      BuildingUpgrade.AddPlayerExp(builder, playerExp);
      BuildingUpgrade.AddCostTime(builder, costTime);
      BuildingUpgrade.AddBuildingUpgradeCost(builder, buildingUpgradeCostOffset);
      BuildingUpgrade.AddId(builder, id);
      return BuildingUpgrade.EndBuildingUpgrade(builder);
    }

    public static void StartBuildingUpgrade(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBuildingUpgradeCost(FlatBufferBuilder builder, VectorOffset buildingUpgradeCostOffset) { builder.AddOffset(1, buildingUpgradeCostOffset.Value, 0); }
    /// <summary>
    /// Elements are 8 bytes with 4-byte alignment. The caller writes each cost struct, last one
    /// first, then closes the vector with the builder's EndVector before starting the row table.
    /// </summary>
    public static void StartBuildingUpgradeCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCostTime(FlatBufferBuilder builder, int costTime) { builder.AddInt(2, costTime, 0); }
    public static void AddPlayerExp(FlatBufferBuilder builder, int playerExp) { builder.AddInt(3, playerExp, 0); }
    public static void AddProsperity(FlatBufferBuilder builder, int prosperity) { builder.AddInt(4, prosperity, 0); }
    public static void AddRequireId(FlatBufferBuilder builder, VectorOffset requireIdOffset) { builder.AddOffset(5, requireIdOffset.Value, 0); }
    /// <summary>
    /// With data {5, 7, 9} the loop pushes 9, 7, 5, and because the builder grows downward the
    /// vector reads 5, 7, 9.
    /// </summary>
    public static VectorOffset CreateRequireIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRequireIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddScore(FlatBufferBuilder builder, int score) { builder.AddInt(6, score, 0); }
    public static Offset<BuildingUpgrade> EndBuildingUpgrade(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingUpgrade>(o);
    }
  };

  public struct BuildingUpgradeRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingUpgradeRefData GetRootAsBuildingUpgradeRefData(ByteBuffer _bb) { return GetRootAsBuildingUpgradeRefData(_bb, new BuildingUpgradeRefData()); }
    /// <summary>
    /// The root offset is stored relative to Position, so a buffer whose Position is not 0 still
    /// resolves correctly.
    /// </summary>
    public static BuildingUpgradeRefData GetRootAsBuildingUpgradeRefData(ByteBuffer _bb, BuildingUpgradeRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingUpgradeRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are reached through 4-byte offsets: slot j is j*4 bytes into the vector, and __indirect
    /// follows it to the row.
    /// </summary>
    public BuildingUpgrade? BuildingUpgrades(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingUpgrade?)(new BuildingUpgrade()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingUpgradesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingUpgradeRefData> CreateBuildingUpgradeRefData(FlatBufferBuilder builder,
        VectorOffset BuildingUpgradesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingUpgradeRefData.AddBuildingUpgrades(builder, BuildingUpgradesOffset);
      return BuildingUpgradeRefData.EndBuildingUpgradeRefData(builder);
    }

    public static void StartBuildingUpgradeRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingUpgrades(FlatBufferBuilder builder, VectorOffset BuildingUpgradesOffset) { builder.AddOffset(0, BuildingUpgradesOffset.Value, 0); }
    public static VectorOffset CreateBuildingUpgradesVector(FlatBufferBuilder builder, Offset<BuildingUpgrade>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingUpgradesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingUpgradeRefData> EndBuildingUpgradeRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingUpgradeRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset in front of the data, which is what
    /// GetRootAsBuildingUpgradeRefData reads.
    /// </summary>
    public static void FinishBuildingUpgradeRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingUpgradeRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingUpgrade.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingUpgradeTable : IRefData
  {
    static string dataFile = "BuildingUpgrade.bytes";
    static BuildingUpgradeRefData _m_RefData;
    static BuildingUpgrade _m_FakeData;
    /// <summary>
    /// Maps Id to a row view. Every stored view points into the ByteBuffer held by _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingUpgrade> _DataDic = new Dictionary<int, BuildingUpgrade>();
    static BuildingUpgradeTable _m_instace;

    /// <summary>
    /// Lets callers test for a key without the error log that BuildingUpgradesByKey writes on a
    /// miss.
    /// </summary>
    public static bool ContainsKey(int _key)
    {
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static BuildingUpgrade BuildingUpgradesByKey(int _key)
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
          return _m_RefData.BuildingUpgradesLength;

        return 0;
      }
    }

    public static BuildingUpgrade BuildingUpgrades(int _index)
    {
      // A non-zero length means the vector field exists, so any index below it yields a value.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingUpgradesLength)
      {
        BuildingUpgrade? _struct = _m_RefData.BuildingUpgrades(_index);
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
    static BuildingUpgrade FakeData()
    {
      // A non-null buffer marks the cache as filled, because a default struct's table has no
      // buffer.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingUpgradesLength == 0)
        return CLRefDataModule.EmptyRow<BuildingUpgrade>();
      _m_FakeData = _m_RefData.BuildingUpgrades(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls this before the first scene loads. The static field keeps the instance
      // reachable after registration.
      _m_instace = new BuildingUpgradeTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves every lookup in its unloaded state: Count is 0, ContainsKey is false,
      // and FakeData is used.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingUpgradeRefData.GetRootAsBuildingUpgradeRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so this read never falls back. A row with no Id field is keyed
          // under 0.
          BuildingUpgrade _doc = BuildingUpgrades(i);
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
