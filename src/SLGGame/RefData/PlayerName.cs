/*
 * Reads and writes a FlatBuffers table of player name rows and serves them through a static
 * lookup. PlayerNameRefData is the root and holds a vector of offsets to PlayerName tables.
 * GetRootAsPlayerNameRefData points it at a loaded buffer, and PlayerNames(j) follows the j-th
 * offset to a row. PlayerNameTable hands itself to CLRefDataModule before the first scene loads,
 * and its Init reads PlayerName.bytes into the static _m_RefData. Until that load succeeds every
 * lookup sees a null buffer, so Count is 0 and index lookups fall back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct PlayerName : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PlayerName __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its field at offset 4 + 2 × slot: 4 is slot 0, 6 is slot 1
    /// and 8 is slot 2, matching AddId, AddName1 and AddName3 below. An offset of 0 means the field
    /// was never written, so Id reads 0 and the names read null.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name1 { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string Name3 { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<PlayerName> CreatePlayerName(FlatBufferBuilder builder,
        int id = 0,
        StringOffset name1Offset = default(StringOffset),
        StringOffset name3Offset = default(StringOffset)) {
      // The builder writes back to front and can't nest a string inside an open table, so both
      // name offsets must come from strings created before this call.
      builder.StartTable(3);
      PlayerName.AddName3(builder, name3Offset);
      PlayerName.AddName1(builder, name1Offset);
      PlayerName.AddId(builder, id);
      return PlayerName.EndPlayerName(builder);
    }

    public static void StartPlayerName(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddName1(FlatBufferBuilder builder, StringOffset name1Offset) { builder.AddOffset(1, name1Offset.Value, 0); }
    public static void AddName3(FlatBufferBuilder builder, StringOffset name3Offset) { builder.AddOffset(2, name3Offset.Value, 0); }
    public static Offset<PlayerName> EndPlayerName(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PlayerName>(o);
    }
  };

  public struct PlayerNameRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static PlayerNameRefData GetRootAsPlayerNameRefData(ByteBuffer _bb) { return GetRootAsPlayerNameRefData(_bb, new PlayerNameRefData()); }
    /// <summary>
    /// The buffer starts with a 4-byte offset to the root table, measured from Position. For
    /// example, Position 0 and a stored 12 put the root at byte 12.
    /// </summary>
    public static PlayerNameRefData GetRootAsPlayerNameRefData(ByteBuffer _bb, PlayerNameRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PlayerNameRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector in slot 0 holds 4-byte offsets, so entry j sits at j * 4 from its start, and
    /// __indirect turns that entry into the row's position. j must stay below PlayerNamesLength.
    /// </summary>
    public PlayerName? PlayerNames(int j) { int o = __p.__offset(4); return o != 0 ? (PlayerName?)(new PlayerName()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int PlayerNamesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<PlayerNameRefData> CreatePlayerNameRefData(FlatBufferBuilder builder,
        VectorOffset PlayerNamesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      PlayerNameRefData.AddPlayerNames(builder, PlayerNamesOffset);
      return PlayerNameRefData.EndPlayerNameRefData(builder);
    }

    public static void StartPlayerNameRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddPlayerNames(FlatBufferBuilder builder, VectorOffset PlayerNamesOffset) { builder.AddOffset(0, PlayerNamesOffset.Value, 0); }
    /// <summary>
    /// The builder grows downward, so elements are added last to first to leave data[0] first in
    /// the vector. For example, rows a, b, c are added as c, b, a and read back with a at index 0.
    /// </summary>
    public static VectorOffset CreatePlayerNamesVector(FlatBufferBuilder builder, Offset<PlayerName>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartPlayerNamesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<PlayerNameRefData> EndPlayerNameRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PlayerNameRefData>(o);
    }
    public static void FinishPlayerNameRefDataBuffer(FlatBufferBuilder builder, Offset<PlayerNameRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over PlayerName.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class PlayerNameTable : IRefData
  {
    static string dataFile = "PlayerName.bytes";
    static PlayerNameRefData _m_RefData;
    static PlayerName _m_FakeData;
    static PlayerNameTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.PlayerNamesLength;

        return 0;
      }
    }

    public static PlayerName PlayerNames(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.PlayerNamesLength)
      {
        PlayerName? _struct = _m_RefData.PlayerNames(_index);
        if (_struct.HasValue)
          return _struct.Value;
      }

      // A miss logs an error and returns FakeData instead of throwing, so the caller always gets a
      // row.
      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }

    /// <summary>
    /// Row 0 stands in for a missing row, as in the other tables.
    /// With no rows loaded, it is an empty row whose fields read as 0.
    /// </summary>
    static PlayerName FakeData()
    {
      // Row 0 is cached only after a load that has at least one row. The empty-row case is not
      // cached, so it is checked again on each call.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.PlayerNamesLength == 0)
        return CLRefDataModule.EmptyRow<PlayerName>();
      _m_FakeData = _m_RefData.PlayerNames(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new PlayerNameTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData unset, so the table keeps behaving as empty.
      if (_data != null)
      {
        _m_RefData = PlayerNameRefData.GetRootAsPlayerNameRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
