/*
 * Stores hero-card-shard rows in a FlatBuffers binary and serves them through a static lookup.
 * Each HeroCardShard row table holds three ints: Id, CardId and NeedShard. HeroCardShardRefData is
 * the root holding the vector of offsets to those rows. HeroCardShardTable registers with
 * CLRefDataModule before the first scene loads and reads HeroCardShard.bytes when Init runs. It
 * then answers ContainsKey, by-key and by-index queries, and each miss logs an error and returns
 * FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroCardShard : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroCardShard __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slots grow by 2 per field: Id at 4, CardId at 6 and NeedShard at 8, matching field
    /// indexes 0, 1 and 2 in the Add methods. A missing field reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int CardId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int NeedShard { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<HeroCardShard> CreateHeroCardShard(FlatBufferBuilder builder,
        int id = 0,
        int cardId = 0,
        int needShard = 0) {
      // The fields are added in reverse of their index order, NeedShard first. Each one is skipped
      // when it equals 0 and is found by its vtable slot when read.
      builder.StartTable(3);
      HeroCardShard.AddNeedShard(builder, needShard);
      HeroCardShard.AddCardId(builder, cardId);
      HeroCardShard.AddId(builder, id);
      return HeroCardShard.EndHeroCardShard(builder);
    }

    public static void StartHeroCardShard(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCardId(FlatBufferBuilder builder, int cardId) { builder.AddInt(1, cardId, 0); }
    public static void AddNeedShard(FlatBufferBuilder builder, int needShard) { builder.AddInt(2, needShard, 0); }
    public static Offset<HeroCardShard> EndHeroCardShard(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroCardShard>(o);
    }
  };

  public struct HeroCardShardRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroCardShardRefData GetRootAsHeroCardShardRefData(ByteBuffer _bb) { return GetRootAsHeroCardShardRefData(_bb, new HeroCardShardRefData()); }
    /// <summary>
    /// The first 4 bytes at Position give the root table's distance from Position. For example, a
    /// stored 16 at Position 0 puts the root at byte 16.
    /// </summary>
    public static HeroCardShardRefData GetRootAsHeroCardShardRefData(ByteBuffer _bb, HeroCardShardRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroCardShardRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset, so shard j is at the vector start plus j*4 (shard 1 at +4),
    /// followed by __indirect. The result is null when the vector is absent.
    /// </summary>
    public HeroCardShard? HeroCardShards(int j) { int o = __p.__offset(4); return o != 0 ? (HeroCardShard?)(new HeroCardShard()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroCardShardsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroCardShardRefData> CreateHeroCardShardRefData(FlatBufferBuilder builder,
        VectorOffset HeroCardShardsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroCardShardRefData.AddHeroCardShards(builder, HeroCardShardsOffset);
      return HeroCardShardRefData.EndHeroCardShardRefData(builder);
    }

    public static void StartHeroCardShardRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroCardShards(FlatBufferBuilder builder, VectorOffset HeroCardShardsOffset) { builder.AddOffset(0, HeroCardShardsOffset.Value, 0); }
    /// <summary>
    /// StartVector(4, n, 4) means n elements of 4 bytes each with 4-byte alignment. The reverse
    /// loop leaves data[0] first because the builder writes from the end of its buffer.
    /// </summary>
    public static VectorOffset CreateHeroCardShardsVector(FlatBufferBuilder builder, Offset<HeroCardShard>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroCardShardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroCardShardRefData> EndHeroCardShardRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroCardShardRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset that GetRootAsHeroCardShardRefData reads back.
    /// </summary>
    public static void FinishHeroCardShardRefDataBuffer(FlatBufferBuilder builder, Offset<HeroCardShardRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroCardShard.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroCardShardTable : IRefData
  {
    static string dataFile = "HeroCardShard.bytes";
    static HeroCardShardRefData _m_RefData;
    static HeroCardShard _m_FakeData;
    /// <summary>
    /// Holds the first row seen for each Id. Only LoadData adds to it.
    /// </summary>
    static Dictionary<int, HeroCardShard> _DataDic = new Dictionary<int, HeroCardShard>();
    static HeroCardShardTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      // Each key is tested against the dictionary, not the raw rows, so the first-wins rule of
      // LoadData applies here too.
      return _DataDic.ContainsKey(_key);
    }

    public static HeroCardShard HeroCardShardsByKey(int _key)
    {
      // When the key is absent, the error is logged before FakeData runs, so a miss always logs
      // once even when row 0 comes back.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // Reading the vector length needs the buffer, so an unloaded table reports 0 instead.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.HeroCardShardsLength;

        return 0;
      }
    }

    public static HeroCardShard HeroCardShards(int _index)
    {
      // An index at or past HeroCardShardsLength skips the vector read and takes the error path
      // below.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroCardShardsLength)
      {
        HeroCardShard? _struct = _m_RefData.HeroCardShards(_index);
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
    static HeroCardShard FakeData()
    {
      // _m_FakeData is filled only from a loaded, non-empty table, and after that it is returned
      // without rereading.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroCardShardsLength == 0)
        return CLRefDataModule.EmptyRow<HeroCardShard>();
      _m_FakeData = _m_RefData.HeroCardShards(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls this before the first scene loads, and CLRefDataModule keeps the instance
      // whose Init starts loading.
      _m_instace = new HeroCardShardTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root is set before Count is read, because Count returns 0 while the buffer is null.
        _m_RefData = HeroCardShardRefData.GetRootAsHeroCardShardRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Rows are read in file order, so the first-wins rule below follows that order.
          HeroCardShard _doc = HeroCardShards(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // The stored struct is a view into the shared buffer, so its CardId and NeedShard are
          // read from the bytes when accessed.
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
