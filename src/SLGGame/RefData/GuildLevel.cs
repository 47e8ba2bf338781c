/*
 * Stores guild-level rows in a FlatBuffers binary and serves them through a static lookup.
 * GuildLevel and GuildLevelRefData are views over one shared ByteBuffer: the root table holds a
 * vector of offsets, and each offset points to a row table with two int fields. GuildLevelTable
 * registers itself with CLRefDataModule before the first scene loads. Once Init has run, LoadData
 * has parsed GuildLevel.bytes and both the by-index and the by-key lookups read from it. Any
 * lookup that finds nothing logs an error and returns FakeData instead of throwing.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GuildLevel : IFlatbufferObject
  {
    /// <summary>
    /// __p ties this view to a position in the ByteBuffer. A default struct has a null buffer, and
    /// GuildLevelTable uses that null as its "not loaded" test.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildLevel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset(4) reads vtable slot 4, which is field 0, and returns 0 when the field was never
    /// written; the getter then yields 0. Member uses slot 6, which is 4 + 2 × field index 1.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Member { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<GuildLevel> CreateGuildLevel(FlatBufferBuilder builder,
        int id = 0,
        int member = 0) {
      // Member is added before id, but reading does not depend on this order because each field is
      // found through the vtable. AddInt skips a value equal to the default 0, so an id of 0 is
      // not stored and still reads back as 0.
      builder.StartTable(2);
      GuildLevel.AddMember(builder, member);
      GuildLevel.AddId(builder, id);
      return GuildLevel.EndGuildLevel(builder);
    }

    public static void StartGuildLevel(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddMember(FlatBufferBuilder builder, int member) { builder.AddInt(1, member, 0); }
    public static Offset<GuildLevel> EndGuildLevel(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildLevel>(o);
    }
  };

  public struct GuildLevelRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GuildLevelRefData GetRootAsGuildLevelRefData(ByteBuffer _bb) { return GetRootAsGuildLevelRefData(_bb, new GuildLevelRefData()); }
    /// <summary>
    /// The buffer starts with a 4-byte offset to the root table, counted from the current position.
    /// For example, with Position 0 and a stored 12, the root table begins at byte 12.
    /// </summary>
    public static GuildLevelRefData GetRootAsGuildLevelRefData(ByteBuffer _bb, GuildLevelRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildLevelRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector element is a 4-byte offset, so row j sits at the vector start plus j*4 (row 2 at
    /// +8), and __indirect follows that offset to the row table. Returns null when the vector field
    /// is absent; j is not range-checked here.
    /// </summary>
    public GuildLevel? GuildLevels(int j) { int o = __p.__offset(4); return o != 0 ? (GuildLevel?)(new GuildLevel()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GuildLevelsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildLevelRefData> CreateGuildLevelRefData(FlatBufferBuilder builder,
        VectorOffset GuildLevelsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildLevelRefData.AddGuildLevels(builder, GuildLevelsOffset);
      return GuildLevelRefData.EndGuildLevelRefData(builder);
    }

    public static void StartGuildLevelRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildLevels(FlatBufferBuilder builder, VectorOffset GuildLevelsOffset) { builder.AddOffset(0, GuildLevelsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so adding offsets from the last element down leaves
    /// data[0] first in the finished vector.
    /// </summary>
    public static VectorOffset CreateGuildLevelsVector(FlatBufferBuilder builder, Offset<GuildLevel>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildLevelsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildLevelRefData> EndGuildLevelRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildLevelRefData>(o);
    }
    public static void FinishGuildLevelRefDataBuffer(FlatBufferBuilder builder, Offset<GuildLevelRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildLevel.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildLevelTable : IRefData
  {
    static string dataFile = "GuildLevel.bytes";
    static GuildLevelRefData _m_RefData;
    static GuildLevel _m_FakeData;
    /// <summary>
    /// Keyed by Id. Only LoadData fills it, and nothing clears it.
    /// </summary>
    static Dictionary<int, GuildLevel> _DataDic = new Dictionary<int, GuildLevel>();
    static GuildLevelTable _m_instace;

    public static GuildLevel GuildLevelsByKey(int _key)
    {
      // Before Init has loaded the file the buffer is null, so every key misses and falls through
      // to FakeData.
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
          return _m_RefData.GuildLevelsLength;

        return 0;
      }
    }

    public static GuildLevel GuildLevels(int _index)
    {
      // An index at or past the row count skips the read and goes to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildLevelsLength)
      {
        GuildLevel? _struct = _m_RefData.GuildLevels(_index);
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
    static GuildLevel FakeData()
    {
      // A cached row has a buffer while a default GuildLevel does not, so this test tells whether
      // row 0 was already taken.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildLevelsLength == 0)
        return CLRefDataModule.EmptyRow<GuildLevel>();
      _m_FakeData = _m_RefData.GuildLevels(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so CLRefDataModule holds the table before
    /// anything asks for rows.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GuildLevelTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // When the module returns no bytes, the buffer stays null and every later lookup returns
      // FakeData.
      if (_data != null)
      {
        _m_RefData = GuildLevelRefData.GetRootAsGuildLevelRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          GuildLevel _doc = GuildLevels(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // A row with no Id field reads as 0, so all such rows share key 0 and only the first is
          // kept.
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
