/*
 * Reads GrandMapCityLevelInfo rows from a FlatBuffers data file and builds such files. Each row
 * holds six ints: Id, Army, ArmyPower, Hp, PlayerTeam and UpgradeProsperity.
 * GrandMapCityLevelInfoTable registers itself with CLRefDataModule before the first scene loads.
 * The module's Init call runs LoadData, which roots GrandMapCityLevelInfoRefData over the bytes
 * and indexes every row by Id in _DataDic. Rows are then found by Id through
 * GrandMapCityLevelInfosByKey or by position through GrandMapCityLevelInfos, and both log an error
 * and return FakeData on a miss. This table has no ContainsKey, so probing an Id that may be
 * absent always produces an error log.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapCityLevelInfo : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapCityLevelInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The six fields sit at vtable slots 4 to 14. A field that was never written, including one
    /// the builder skipped because its value was 0, reads back as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Army { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ArmyPower { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Hp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int PlayerTeam { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int UpgradeProsperity { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<GrandMapCityLevelInfo> CreateGrandMapCityLevelInfo(FlatBufferBuilder builder,
        int id = 0,
        int army = 0,
        int armyPower = 0,
        int hp = 0,
        int playerTeam = 0,
        int upgradeProsperity = 0) {
      // Fields are added from the last slot to the first. They are all 4 bytes wide, so the order
      // changes only where they lie in the buffer, not what the getters return.
      builder.StartTable(6);
      GrandMapCityLevelInfo.AddUpgradeProsperity(builder, upgradeProsperity);
      GrandMapCityLevelInfo.AddPlayerTeam(builder, playerTeam);
      GrandMapCityLevelInfo.AddHp(builder, hp);
      GrandMapCityLevelInfo.AddArmyPower(builder, armyPower);
      GrandMapCityLevelInfo.AddArmy(builder, army);
      GrandMapCityLevelInfo.AddId(builder, id);
      return GrandMapCityLevelInfo.EndGrandMapCityLevelInfo(builder);
    }

    public static void StartGrandMapCityLevelInfo(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddArmy(FlatBufferBuilder builder, int army) { builder.AddInt(1, army, 0); }
    public static void AddArmyPower(FlatBufferBuilder builder, int armyPower) { builder.AddInt(2, armyPower, 0); }
    public static void AddHp(FlatBufferBuilder builder, int hp) { builder.AddInt(3, hp, 0); }
    public static void AddPlayerTeam(FlatBufferBuilder builder, int playerTeam) { builder.AddInt(4, playerTeam, 0); }
    public static void AddUpgradeProsperity(FlatBufferBuilder builder, int upgradeProsperity) { builder.AddInt(5, upgradeProsperity, 0); }
    public static Offset<GrandMapCityLevelInfo> EndGrandMapCityLevelInfo(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapCityLevelInfo>(o);
    }
  };

  public struct GrandMapCityLevelInfoRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapCityLevelInfoRefData GetRootAsGrandMapCityLevelInfoRefData(ByteBuffer _bb) { return GetRootAsGrandMapCityLevelInfoRefData(_bb, new GrandMapCityLevelInfoRefData()); }
    /// <summary>
    /// The first 32-bit value at Position is the offset to the root table, and adding Position
    /// makes it absolute.
    /// </summary>
    public static GrandMapCityLevelInfoRefData GetRootAsGrandMapCityLevelInfoRefData(ByteBuffer _bb, GrandMapCityLevelInfoRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapCityLevelInfoRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is a 4-byte offset at vector start + 4j, and __indirect follows it to the row
    /// table. j must stay below GrandMapCityLevelInfosLength.
    /// </summary>
    public GrandMapCityLevelInfo? GrandMapCityLevelInfos(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapCityLevelInfo?)(new GrandMapCityLevelInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapCityLevelInfosLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapCityLevelInfoRefData> CreateGrandMapCityLevelInfoRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapCityLevelInfosOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapCityLevelInfoRefData.AddGrandMapCityLevelInfos(builder, GrandMapCityLevelInfosOffset);
      return GrandMapCityLevelInfoRefData.EndGrandMapCityLevelInfoRefData(builder);
    }

    public static void StartGrandMapCityLevelInfoRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapCityLevelInfos(FlatBufferBuilder builder, VectorOffset GrandMapCityLevelInfosOffset) { builder.AddOffset(0, GrandMapCityLevelInfosOffset.Value, 0); }
    /// <summary>
    /// Pushed last to first because the builder writes toward the front, so data[0] becomes element
    /// 0.
    /// </summary>
    public static VectorOffset CreateGrandMapCityLevelInfosVector(FlatBufferBuilder builder, Offset<GrandMapCityLevelInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapCityLevelInfosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapCityLevelInfoRefData> EndGrandMapCityLevelInfoRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapCityLevelInfoRefData>(o);
    }
    public static void FinishGrandMapCityLevelInfoRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapCityLevelInfoRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapCityLevelInfo.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapCityLevelInfoTable : IRefData
  {
    static string dataFile = "GrandMapCityLevelInfo.bytes";
    static GrandMapCityLevelInfoRefData _m_RefData;
    static GrandMapCityLevelInfo _m_FakeData;
    /// <summary>
    /// Built by LoadData from the file rows. Each struct points into the loaded buffer rather than
    /// holding a copy.
    /// </summary>
    static Dictionary<int, GrandMapCityLevelInfo> _DataDic = new Dictionary<int, GrandMapCityLevelInfo>();
    static GrandMapCityLevelInfoTable _m_instace;

    public static GrandMapCityLevelInfo GrandMapCityLevelInfosByKey(int _key)
    {
      // An Id with no row, or any Id before Init, logs an error and returns row 0 once data is
      // loaded. The caller therefore receives real-looking numbers rather than an empty result.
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
          return _m_RefData.GrandMapCityLevelInfosLength;

        return 0;
      }
    }

    public static GrandMapCityLevelInfo GrandMapCityLevelInfos(int _index)
    {
      // For example, with 3 rows, index 3 or more logs an error and falls back to FakeData, and so
      // does any index before Init.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapCityLevelInfosLength)
      {
        GrandMapCityLevelInfo? _struct = _m_RefData.GrandMapCityLevelInfos(_index);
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
    static GrandMapCityLevelInfo FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapCityLevelInfosLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapCityLevelInfo>();
      // Row 0 is cached only once it exists, so an early call made before Init does not pin the
      // empty row. .Value is sound because the length check proved the vector is present.
      _m_FakeData = _m_RefData.GrandMapCityLevelInfos(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GrandMapCityLevelInfoTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Count reads _m_RefData, so it must be set first. An empty row vector makes the loop do
        // nothing and leaves _DataDic empty.
        _m_RefData = GrandMapCityLevelInfoRefData.GetRootAsGrandMapCityLevelInfoRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          GrandMapCityLevelInfo _doc = GrandMapCityLevelInfos(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A duplicate Id is logged at normal level, not as an error, and the later row is
            // skipped by key but still reachable by index.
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
