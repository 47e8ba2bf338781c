/*
 * Reads and writes the arena rank reward table from Arena1RankRewardDoc.bytes and serves its rows
 * by position. Each Arena1RankRewardDoc row holds an Id, a vector of ints read through
 * Arena1PlayerRanking, and an Arena1Reward int; Arena1RankRewardDocRefData is the root table
 * holding the vector of row offsets. Arena1RankRewardDocTable keeps the parsed root in static
 * fields. Register hands an instance to CLRefDataModule before the first scene loads, that
 * module's Init parses the file, and only then does an index lookup return real rows. This table
 * builds no Id dictionary, so rows are reached only by index.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Arena1RankRewardDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Arena1RankRewardDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 0 at vtable offset 4; reads 0 when the field was not written, which the builder does
    /// for an Id of 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints are stored inline, 4 bytes each, so element j sits at vector start + j * 4. j is not
    /// checked against the length, and with no vector every j returns 0, the same as a stored 0.
    /// </summary>
    public int Arena1PlayerRanking(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int Arena1PlayerRankingLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Slot 2 at vtable offset 8, after the vector at 6; an absent value reads as 0.
    /// </summary>
    public int Arena1Reward { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Create the ranking vector with CreateArena1PlayerRankingVector before this call, since the
    /// builder cannot build a vector while a table is open.
    /// </summary>
    public static Offset<Arena1RankRewardDoc> CreateArena1RankRewardDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset arena1PlayerRankingOffset = default(VectorOffset),
        int arena1Reward = 0) {
      builder.StartTable(3);
      // Fields go in reverse slot order; all three take 4 bytes, and the vtable records each
      // slot's position whatever the add order.
      Arena1RankRewardDoc.AddArena1Reward(builder, arena1Reward);
      Arena1RankRewardDoc.AddArena1PlayerRanking(builder, arena1PlayerRankingOffset);
      Arena1RankRewardDoc.AddId(builder, id);
      return Arena1RankRewardDoc.EndArena1RankRewardDoc(builder);
    }

    public static void StartArena1RankRewardDoc(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddArena1PlayerRanking(FlatBufferBuilder builder, VectorOffset arena1PlayerRankingOffset) { builder.AddOffset(1, arena1PlayerRankingOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so ints are added last to first and the vector reads in
    /// data order. For example, data {1, 3, 10} reads back as Arena1PlayerRanking(0) = 1, (1) = 3,
    /// (2) = 10.
    /// </summary>
    public static VectorOffset CreateArena1PlayerRankingVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartArena1PlayerRankingVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// With default 0, an Arena1Reward of 0 is not written and reads back through the accessor's
    /// default.
    /// </summary>
    public static void AddArena1Reward(FlatBufferBuilder builder, int arena1Reward) { builder.AddInt(2, arena1Reward, 0); }
    public static Offset<Arena1RankRewardDoc> EndArena1RankRewardDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Arena1RankRewardDoc>(o);
    }
  };

  public struct Arena1RankRewardDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static Arena1RankRewardDocRefData GetRootAsArena1RankRewardDocRefData(ByteBuffer _bb) { return GetRootAsArena1RankRewardDocRefData(_bb, new Arena1RankRewardDocRefData()); }
    /// <summary>
    /// The root is found at the 4-byte offset stored at the buffer's Position, plus Position
    /// itself.
    /// </summary>
    public static Arena1RankRewardDocRefData GetRootAsArena1RankRewardDocRefData(ByteBuffer _bb, Arena1RankRewardDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Arena1RankRewardDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each slot holds an offset to a row table, so __indirect resolves it; j is unchecked.
    /// </summary>
    public Arena1RankRewardDoc? Arena1RankRewardDocs(int j) { int o = __p.__offset(4); return o != 0 ? (Arena1RankRewardDoc?)(new Arena1RankRewardDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int Arena1RankRewardDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<Arena1RankRewardDocRefData> CreateArena1RankRewardDocRefData(FlatBufferBuilder builder,
        VectorOffset Arena1RankRewardDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      Arena1RankRewardDocRefData.AddArena1RankRewardDocs(builder, Arena1RankRewardDocsOffset);
      return Arena1RankRewardDocRefData.EndArena1RankRewardDocRefData(builder);
    }

    public static void StartArena1RankRewardDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddArena1RankRewardDocs(FlatBufferBuilder builder, VectorOffset Arena1RankRewardDocsOffset) { builder.AddOffset(0, Arena1RankRewardDocsOffset.Value, 0); }
    /// <summary>
    /// Row offsets are added last to first so that data[0] becomes row 0.
    /// </summary>
    public static VectorOffset CreateArena1RankRewardDocsVector(FlatBufferBuilder builder, Offset<Arena1RankRewardDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartArena1RankRewardDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<Arena1RankRewardDocRefData> EndArena1RankRewardDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Arena1RankRewardDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsArena1RankRewardDocRefData reads first; call it after
    /// the row vector and root table are ended.
    /// </summary>
    public static void FinishArena1RankRewardDocRefDataBuffer(FlatBufferBuilder builder, Offset<Arena1RankRewardDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Arena1RankRewardDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class Arena1RankRewardDocTable : IRefData
  {
    static string dataFile = "Arena1RankRewardDoc.bytes";
    /// <summary>
    /// Stays default until a file is parsed; its null ByteBuffer marks the not-loaded state for
    /// Count, index lookup and FakeData.
    /// </summary>
    static Arena1RankRewardDocRefData _m_RefData;
    /// <summary>
    /// Row 0, cached the first time FakeData runs with rows loaded.
    /// </summary>
    static Arena1RankRewardDoc _m_FakeData;
    static Arena1RankRewardDocTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.Arena1RankRewardDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Returns the row at a 0-based position. Any index from Count upward, or any call before
    /// loading, logs an error and returns row 0 or an empty row, so the return value alone does not
    /// show that a lookup failed.
    /// </summary>
    public static Arena1RankRewardDoc Arena1RankRewardDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.Arena1RankRewardDocsLength)
      {
        Arena1RankRewardDoc? _struct = _m_RefData.Arena1RankRewardDocs(_index);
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
    static Arena1RankRewardDoc FakeData()
    {
      // Once row 0 is cached, it is returned without checking _m_RefData again.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is returned uncached, so a call made before loading still lets row 0 be
      // cached after a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.Arena1RankRewardDocsLength == 0)
        return CLRefDataModule.EmptyRow<Arena1RankRewardDoc>();
      // Length is above 0 here, so row 0 exists and .Value holds.
      _m_FakeData = _m_RefData.Arena1RankRewardDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs before the first scene loads; it only registers the table, and loading waits for Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new Arena1RankRewardDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default, so Count reads 0 and every lookup returns
      // the empty row.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Only the root is kept; each index lookup reads its row from this buffer.
        _m_RefData = Arena1RankRewardDocRefData.GetRootAsArena1RankRewardDocRefData(new ByteBuffer(_data));
      }
    }

    /// <summary>
    /// Called by CLRefDataModule; each call parses the file again and replaces the root.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
