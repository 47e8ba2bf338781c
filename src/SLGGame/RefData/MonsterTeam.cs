/*
 * Reads MonsterTeam.bytes, a FlatBuffers buffer whose root holds a vector of MonsterTeam rows.
 * Each row has an Id, an int vector MonsterId, Ordnance and OrdnanceLevel. The two structs only
 * read or build that layout. MonsterTeamTable owns the loaded root and an Id dictionary as static
 * state. Register runs before the first scene, and LoadData then fills the state. From then on,
 * MonsterTeamsByKey and MonsterTeams serve rows; on a miss they log an error and fall back to row
 * 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct MonsterTeam : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MonsterTeam __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The ids sit inline as 4-byte ints, so entry j is read straight from vector start + 4j, with
    /// no __indirect. A row without the field gives 0 for any j, and j is not checked against
    /// MonsterIdLength.
    /// </summary>
    public int MonsterId(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int MonsterIdLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int Ordnance { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Offset 10 is slot 3, the fourth field. An OrdnanceLevel of 0 is not stored, and it reads
    /// back as 0.
    /// </summary>
    public int OrdnanceLevel { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<MonsterTeam> CreateMonsterTeam(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset monsterIdOffset = default(VectorOffset),
        int ordnance = 0,
        int ordnanceLevel = 0) {
      // monsterIdOffset must come from a vector finished before StartTable, because the builder
      // does not allow a table to start while a vector is still open.
      builder.StartTable(4);
      MonsterTeam.AddOrdnanceLevel(builder, ordnanceLevel);
      MonsterTeam.AddOrdnance(builder, ordnance);
      MonsterTeam.AddMonsterId(builder, monsterIdOffset);
      MonsterTeam.AddId(builder, id);
      return MonsterTeam.EndMonsterTeam(builder);
    }

    public static void StartMonsterTeam(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddMonsterId(FlatBufferBuilder builder, VectorOffset monsterIdOffset) { builder.AddOffset(1, monsterIdOffset.Value, 0); }
    /// <summary>
    /// Elements go in from the last index down because the builder fills its buffer back to front.
    /// For data {5, 7, 9} it adds 9, 7, 5, and MonsterId(0) then reads 5.
    /// </summary>
    public static VectorOffset CreateMonsterIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartMonsterIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddOrdnance(FlatBufferBuilder builder, int ordnance) { builder.AddInt(2, ordnance, 0); }
    public static void AddOrdnanceLevel(FlatBufferBuilder builder, int ordnanceLevel) { builder.AddInt(3, ordnanceLevel, 0); }
    public static Offset<MonsterTeam> EndMonsterTeam(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MonsterTeam>(o);
    }
  };

  public struct MonsterTeamRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MonsterTeamRefData GetRootAsMonsterTeamRefData(ByteBuffer _bb) { return GetRootAsMonsterTeamRefData(_bb, new MonsterTeamRefData()); }
    /// <summary>
    /// The root offset is read at Position and added to it. LoadData passes a fresh ByteBuffer over
    /// the whole file, whose Position is 0.
    /// </summary>
    public static MonsterTeamRefData GetRootAsMonsterTeamRefData(ByteBuffer _bb, MonsterTeamRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MonsterTeamRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entries are 4-byte offsets to row tables. Each call makes a new view struct over the same
    /// buffer.
    /// </summary>
    public MonsterTeam? MonsterTeams(int j) { int o = __p.__offset(4); return o != 0 ? (MonsterTeam?)(new MonsterTeam()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MonsterTeamsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<MonsterTeamRefData> CreateMonsterTeamRefData(FlatBufferBuilder builder,
        VectorOffset MonsterTeamsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MonsterTeamRefData.AddMonsterTeams(builder, MonsterTeamsOffset);
      return MonsterTeamRefData.EndMonsterTeamRefData(builder);
    }

    public static void StartMonsterTeamRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMonsterTeams(FlatBufferBuilder builder, VectorOffset MonsterTeamsOffset) { builder.AddOffset(0, MonsterTeamsOffset.Value, 0); }
    public static VectorOffset CreateMonsterTeamsVector(FlatBufferBuilder builder, Offset<MonsterTeam>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMonsterTeamsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MonsterTeamRefData> EndMonsterTeamRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MonsterTeamRefData>(o);
    }
    public static void FinishMonsterTeamRefDataBuffer(FlatBufferBuilder builder, Offset<MonsterTeamRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over MonsterTeam.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class MonsterTeamTable : IRefData
  {
    static string dataFile = "MonsterTeam.bytes";
    static MonsterTeamRefData _m_RefData;
    static MonsterTeam _m_FakeData;
    /// <summary>
    /// Holds the first row seen for each Id. LoadData is the only code that adds to it.
    /// </summary>
    static Dictionary<int, MonsterTeam> _DataDic = new Dictionary<int, MonsterTeam>();
    static MonsterTeamTable _m_instace;

    public static MonsterTeam MonsterTeamsByKey(int _key)
    {
      // The key is looked up twice, once with ContainsKey and once with the indexer. A missing key
      // or an unloaded table logs an error and returns the FakeData row, so a miss yields a row
      // instead of an exception.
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
          return _m_RefData.MonsterTeamsLength;

        return 0;
      }
    }

    public static MonsterTeam MonsterTeams(int _index)
    {
      // Only the upper bound is checked here. A valid index runs from 0 to Count - 1.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.MonsterTeamsLength)
      {
        MonsterTeam? _struct = _m_RefData.MonsterTeams(_index);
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
    static MonsterTeam FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // When the buffer is missing or has no rows, each call returns a fresh empty row and nothing
      // is cached.
      if (_m_RefData.ByteBuffer == null || _m_RefData.MonsterTeamsLength == 0)
        return CLRefDataModule.EmptyRow<MonsterTeam>();
      _m_FakeData = _m_RefData.MonsterTeams(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new MonsterTeamTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Count is read once, after the root is set, so the loop covers exactly the rows in the
        // file.
        _m_RefData = MonsterTeamRefData.GetRootAsMonsterTeamRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          MonsterTeam _doc = MonsterTeams(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Duplicates are logged with Debug.LogFormat rather than as errors. The skipped row
            // can still be fetched by index.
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
