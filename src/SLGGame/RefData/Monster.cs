/*
 * Reads Monster.bytes, a FlatBuffers buffer whose root holds a vector of Monster rows with Id,
 * ActorId and Level, and serves those rows by Id or by position. Monster and MonsterRefData read
 * fields straight from the shared ByteBuffer, and carry builder helpers for writing the same
 * layout. MonsterTable keeps the root view and an Id dictionary in static fields. Register hands
 * an instance to CLRefDataModule before the first scene, and lookups return row 0 or an empty row
 * until LoadData has filled that state.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Monster : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Monster __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field slot n sits at vtable offset 4 + 2n, so 4, 6 and 8 are slots 0, 1 and 2. __offset
    /// gives 0 for a field the row does not store, and the getter then returns 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Level { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<Monster> CreateMonster(FlatBufferBuilder builder,
        int id = 0,
        int actorId = 0,
        int level = 0) {
      // Fields go in from the last slot to the first. By default AddInt leaves out any value equal
      // to its default of 0, and that field still reads back as 0.
      builder.StartTable(3);
      Monster.AddLevel(builder, level);
      Monster.AddActorId(builder, actorId);
      Monster.AddId(builder, id);
      return Monster.EndMonster(builder);
    }

    public static void StartMonster(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActorId(FlatBufferBuilder builder, int actorId) { builder.AddInt(1, actorId, 0); }
    public static void AddLevel(FlatBufferBuilder builder, int level) { builder.AddInt(2, level, 0); }
    public static Offset<Monster> EndMonster(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Monster>(o);
    }
  };

  public struct MonsterRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MonsterRefData GetRootAsMonsterRefData(ByteBuffer _bb) { return GetRootAsMonsterRefData(_bb, new MonsterRefData()); }
    public static MonsterRefData GetRootAsMonsterRefData(ByteBuffer _bb, MonsterRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MonsterRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector entry is a 4-byte offset, so entry j lies at vector start + 4j, and __indirect
    /// follows it to the row table. j is not checked against MonstersLength here. Null comes back
    /// only when the root has no Monsters field.
    /// </summary>
    public Monster? Monsters(int j) { int o = __p.__offset(4); return o != 0 ? (Monster?)(new Monster()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MonstersLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<MonsterRefData> CreateMonsterRefData(FlatBufferBuilder builder,
        VectorOffset MonstersOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MonsterRefData.AddMonsters(builder, MonstersOffset);
      return MonsterRefData.EndMonsterRefData(builder);
    }

    public static void StartMonsterRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMonsters(FlatBufferBuilder builder, VectorOffset MonstersOffset) { builder.AddOffset(0, MonstersOffset.Value, 0); }
    public static VectorOffset CreateMonstersVector(FlatBufferBuilder builder, Offset<Monster>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMonstersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MonsterRefData> EndMonsterRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MonsterRefData>(o);
    }
    public static void FinishMonsterRefDataBuffer(FlatBufferBuilder builder, Offset<MonsterRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Monster.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class MonsterTable : IRefData
  {
    static string dataFile = "Monster.bytes";
    static MonsterRefData _m_RefData;
    static Monster _m_FakeData;
    static Dictionary<int, Monster> _DataDic = new Dictionary<int, Monster>();
    static MonsterTable _m_instace;

    public static Monster MonstersByKey(int _key)
    {
      // Before LoadData, _m_RefData is a default struct whose ByteBuffer is null, so this check
      // fails for every key.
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
          return _m_RefData.MonstersLength;

        return 0;
      }
    }

    public static Monster Monsters(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.MonstersLength)
      {
        Monster? _struct = _m_RefData.Monsters(_index);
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
    static Monster FakeData()
    {
      // Row 0 is cached only once rows exist. The empty row is never stored, so a call made before
      // LoadData does not stop a later load from filling the cache.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.MonstersLength == 0)
        return CLRefDataModule.EmptyRow<Monster>();
      _m_FakeData = _m_RefData.Monsters(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, and _m_instace keeps the registered instance
    /// referenced.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new MonsterTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Rows stay views into this one ByteBuffer, so dictionary values keep reading from _data.
        // If GetFlatBuffersData returns null, nothing is loaded, and lookups keep logging and
        // returning the empty row.
        _m_RefData = MonsterRefData.GetRootAsMonsterRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // A row with no stored Id reads as key 0, so several such rows share key 0 and only the
          // first is kept. Skipped rows can still be reached by index.
          Monster _doc = Monsters(i);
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
