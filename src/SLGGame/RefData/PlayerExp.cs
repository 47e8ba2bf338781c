/*
 * Reads PlayerExp.bytes, a FlatBuffers buffer whose root holds a vector of PlayerExp rows. Each
 * row has Id, EquipMax, Exp, HeroLv, QuitGuildPunishment and a vector of inline
 * StructPlayerUpgradeReward entries. The two structs read that layout in place and provide helpers
 * to build it, finishing vectors before the tables that point to them. PlayerExpTable keeps the
 * loaded root, an Id dictionary and a cached row-0 fallback in static fields. Register runs before
 * the first scene, and LoadData must run before lookups by Id or position return real rows.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct PlayerExp : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PlayerExp __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Offsets 4 through 14 step by 2 for slots 0 through 5. A field left out of a row reads back
    /// as 0, for example an Exp of 0 that AddInt dropped.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int EquipMax { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Exp { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroLv { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int QuitGuildPunishment { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Entries are 8-byte structs stored in the vector itself, so entry j is at vector start + 8j;
    /// with j = 2 that is 16 bytes past the first entry. There is no bounds check against
    /// PlayerUpgradeRewardLength here.
    /// </summary>
    public StructPlayerUpgradeReward? PlayerUpgradeReward(int j) { int o = __p.__offset(14); return o != 0 ? (StructPlayerUpgradeReward?)(new StructPlayerUpgradeReward()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int PlayerUpgradeRewardLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<PlayerExp> CreatePlayerExp(FlatBufferBuilder builder,
        int id = 0,
        int equipMax = 0,
        int exp = 0,
        int heroLv = 0,
        int quitGuildPunishment = 0,
        VectorOffset playerUpgradeRewardOffset = default(VectorOffset)) {
      // The PlayerUpgradeReward vector must already be finished, because a table cannot start
      // while a vector is open. Fields are then added from slot 5 down to slot 0.
      builder.StartTable(6);
      PlayerExp.AddPlayerUpgradeReward(builder, playerUpgradeRewardOffset);
      PlayerExp.AddQuitGuildPunishment(builder, quitGuildPunishment);
      PlayerExp.AddHeroLv(builder, heroLv);
      PlayerExp.AddExp(builder, exp);
      PlayerExp.AddEquipMax(builder, equipMax);
      PlayerExp.AddId(builder, id);
      return PlayerExp.EndPlayerExp(builder);
    }

    public static void StartPlayerExp(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddEquipMax(FlatBufferBuilder builder, int equipMax) { builder.AddInt(1, equipMax, 0); }
    public static void AddExp(FlatBufferBuilder builder, int exp) { builder.AddInt(2, exp, 0); }
    public static void AddHeroLv(FlatBufferBuilder builder, int heroLv) { builder.AddInt(3, heroLv, 0); }
    public static void AddQuitGuildPunishment(FlatBufferBuilder builder, int quitGuildPunishment) { builder.AddInt(4, quitGuildPunishment, 0); }
    /// <summary>
    /// A default VectorOffset has Value 0, equal to AddOffset's default, so no field is written and
    /// PlayerUpgradeRewardLength reads 0.
    /// </summary>
    public static void AddPlayerUpgradeReward(FlatBufferBuilder builder, VectorOffset playerUpgradeRewardOffset) { builder.AddOffset(5, playerUpgradeRewardOffset.Value, 0); }
    /// <summary>
    /// After this call, the caller writes numElems 8-byte structs, last first, and ends the vector.
    /// Its offset then goes to AddPlayerUpgradeReward or CreatePlayerExp.
    /// </summary>
    public static void StartPlayerUpgradeRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<PlayerExp> EndPlayerExp(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PlayerExp>(o);
    }
  };

  public struct PlayerExpRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static PlayerExpRefData GetRootAsPlayerExpRefData(ByteBuffer _bb) { return GetRootAsPlayerExpRefData(_bb, new PlayerExpRefData()); }
    public static PlayerExpRefData GetRootAsPlayerExpRefData(ByteBuffer _bb, PlayerExpRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PlayerExpRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public PlayerExp? PlayerExps(int j) { int o = __p.__offset(4); return o != 0 ? (PlayerExp?)(new PlayerExp()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int PlayerExpsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<PlayerExpRefData> CreatePlayerExpRefData(FlatBufferBuilder builder,
        VectorOffset PlayerExpsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      PlayerExpRefData.AddPlayerExps(builder, PlayerExpsOffset);
      return PlayerExpRefData.EndPlayerExpRefData(builder);
    }

    public static void StartPlayerExpRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddPlayerExps(FlatBufferBuilder builder, VectorOffset PlayerExpsOffset) { builder.AddOffset(0, PlayerExpsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed from the last element down, since the builder grows toward the front,
    /// which leaves data[0] as PlayerExps(0).
    /// </summary>
    public static VectorOffset CreatePlayerExpsVector(FlatBufferBuilder builder, Offset<PlayerExp>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartPlayerExpsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<PlayerExpRefData> EndPlayerExpRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PlayerExpRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset that GetRootAsPlayerExpRefData later reads at the buffer's
    /// start.
    /// </summary>
    public static void FinishPlayerExpRefDataBuffer(FlatBufferBuilder builder, Offset<PlayerExpRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over PlayerExp.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class PlayerExpTable : IRefData
  {
    static string dataFile = "PlayerExp.bytes";
    static PlayerExpRefData _m_RefData;
    static PlayerExp _m_FakeData;
    static Dictionary<int, PlayerExp> _DataDic = new Dictionary<int, PlayerExp>();
    static PlayerExpTable _m_instace;

    public static PlayerExp PlayerExpsByKey(int _key)
    {
      // Before LoadData the default root has a null ByteBuffer, so even a key that exists in the
      // file fails here and gets FakeData.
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
          return _m_RefData.PlayerExpsLength;

        return 0;
      }
    }

    public static PlayerExp PlayerExps(int _index)
    {
      // _index is a position in the file's row order and has no link to Id. Values at or above the
      // row count log an error and get FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.PlayerExpsLength)
      {
        PlayerExp? _struct = _m_RefData.PlayerExps(_index);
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
    static PlayerExp FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.PlayerExpsLength == 0)
        return CLRefDataModule.EmptyRow<PlayerExp>();
      // Row 0 is taken only when at least one row exists, so .Value never meets a null here.
      _m_FakeData = _m_RefData.PlayerExps(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads. CLRefDataModule receives the instance, which
    /// stays referenced in _m_instace.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new PlayerExpTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The byte array is wrapped, not parsed. All rows and the cached fallback remain views
        // into it.
        _m_RefData = PlayerExpRefData.GetRootAsPlayerExpRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always below Count here, so this call never reaches FakeData. When rows share an
          // Id, only the first is kept.
          PlayerExp _doc = PlayerExps(i);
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
