/*
 * Holds guild goal rows, each an Id with a list of int requirements, in a FlatBuffers file and
 * serves them by Id or by position. GuildGoals reads its fields in place from a shared ByteBuffer,
 * and GuildGoalsRefData is the root that holds the row vector. Both carry static builder methods
 * that write the same layout. GuildGoalsTable registers with CLRefDataModule before the first
 * scene loads, and its Init runs LoadData, which roots the buffer and indexes every row by Id.
 * Failed lookups log an error and return row 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GuildGoals : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildGoals __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id is in slot 0 (vtable offset 4). An Id of 0 is not stored and reads back as 0, so rows
    /// that lack it all share key 0 in the table's dictionary.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Element j is the int at the list start plus j × 4, so j = 2 is read 8 bytes in. A row with
    /// no list returns 0 for any j, so use GuildGoalsRequireListLength to tell an empty list from a
    /// stored 0.
    /// </summary>
    public int GuildGoalsRequireList(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int GuildGoalsRequireListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildGoals> CreateGuildGoals(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset guildGoalsRequireListOffset = default(VectorOffset)) {
      // The requirement vector must be created with CreateGuildGoalsRequireListVector before this
      // StartTable, since the builder cannot write a vector while a table is open. The table
      // stores only the vector's offset, in slot 1.
      builder.StartTable(2);
      GuildGoals.AddGuildGoalsRequireList(builder, guildGoalsRequireListOffset);
      GuildGoals.AddId(builder, id);
      return GuildGoals.EndGuildGoals(builder);
    }

    public static void StartGuildGoals(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddGuildGoalsRequireList(FlatBufferBuilder builder, VectorOffset guildGoalsRequireListOffset) { builder.AddOffset(1, guildGoalsRequireListOffset.Value, 0); }
    /// <summary>
    /// Ints are pushed from last to first because the builder fills its buffer back to front, which
    /// leaves data[0] as element 0.
    /// </summary>
    public static VectorOffset CreateGuildGoalsRequireListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartGuildGoalsRequireListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildGoals> EndGuildGoals(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildGoals>(o);
    }
  };

  public struct GuildGoalsRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    /// <summary>
    /// Uses the offset stored at the buffer position to find the root table.
    /// </summary>
    public static GuildGoalsRefData GetRootAsGuildGoalsRefData(ByteBuffer _bb) { return GetRootAsGuildGoalsRefData(_bb, new GuildGoalsRefData()); }
    public static GuildGoalsRefData GetRootAsGuildGoalsRefData(ByteBuffer _bb, GuildGoalsRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildGoalsRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Index j selects the 4-byte offset at the vector start plus j × 4, which __indirect turns
    /// into the row's absolute position. The result is null only when the root has no vector.
    /// </summary>
    public GuildGoals? GuildGoalss(int j) { int o = __p.__offset(4); return o != 0 ? (GuildGoals?)(new GuildGoals()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GuildGoalssLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildGoalsRefData> CreateGuildGoalsRefData(FlatBufferBuilder builder,
        VectorOffset GuildGoalssOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildGoalsRefData.AddGuildGoalss(builder, GuildGoalssOffset);
      return GuildGoalsRefData.EndGuildGoalsRefData(builder);
    }

    public static void StartGuildGoalsRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildGoalss(FlatBufferBuilder builder, VectorOffset GuildGoalssOffset) { builder.AddOffset(0, GuildGoalssOffset.Value, 0); }
    /// <summary>
    /// Each offset must come from a finished EndGuildGoals call, and this vector must exist before
    /// StartGuildGoalsRefData is called.
    /// </summary>
    public static VectorOffset CreateGuildGoalssVector(FlatBufferBuilder builder, Offset<GuildGoals>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildGoalssVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildGoalsRefData> EndGuildGoalsRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildGoalsRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset at the front of the data, which is where
    /// GetRootAsGuildGoalsRefData later reads it.
    /// </summary>
    public static void FinishGuildGoalsRefDataBuffer(FlatBufferBuilder builder, Offset<GuildGoalsRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildGoals.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildGoalsTable : IRefData
  {
    static string dataFile = "GuildGoals.bytes";
    static GuildGoalsRefData _m_RefData;
    static GuildGoals _m_FakeData;
    static Dictionary<int, GuildGoals> _DataDic = new Dictionary<int, GuildGoals>();
    static GuildGoalsTable _m_instace;

    /// <summary>
    /// Goes through _DataDic, so for a repeated Id this returns the first row in file order.
    /// </summary>
    public static GuildGoals GuildGoalssByKey(int _key)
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
          return _m_RefData.GuildGoalssLength;

        return 0;
      }
    }

    public static GuildGoals GuildGoalss(int _index)
    {
      // An index at or past the length falls through to the logged fallback. For example, with 5
      // rows, index 5 returns row 0.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildGoalssLength)
      {
        GuildGoals? _struct = _m_RefData.GuildGoalss(_index);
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
    static GuildGoals FakeData()
    {
      // Once row 0 is cached it is returned for every later miss, whatever key or index was asked
      // for.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildGoalssLength == 0)
        return CLRefDataModule.EmptyRow<GuildGoals>();
      _m_FakeData = _m_RefData.GuildGoalss(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GuildGoalsTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Count reads _m_RefData, so this assignment must come first. Before it, Count is 0 and
        // the loop would not run.
        _m_RefData = GuildGoalsRefData.GetRootAsGuildGoalsRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so this is always a stored row and never the fallback.
          GuildGoals _doc = GuildGoalss(i);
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
