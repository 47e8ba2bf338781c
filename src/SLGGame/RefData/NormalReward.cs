/*
 * Reads NormalReward.bytes, a FlatBuffers buffer whose root holds a vector of NormalReward rows.
 * Each row is an Id with a vector of StructRewardItemlList entries stored inline. NormalReward and
 * NormalRewardRefData read that layout in place and carry builder helpers for writing it.
 * NormalRewardTable keeps the root view and an Id dictionary in static fields. Register hands an
 * instance to CLRefDataModule before the first scene, and LoadData fills the static fields.
 * Lookups by Id or index fall back to row 0 or an empty row and log an error.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct NormalReward : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public NormalReward __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Reward entries are 8-byte structs written inside the vector, so entry j starts at vector
    /// start + 8j and is viewed there with no __indirect. Null comes back only when the row has no
    /// Reward field, and j is not checked against RewardLength.
    /// </summary>
    public StructRewardItemlList? Reward(int j) { int o = __p.__offset(6); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int RewardLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<NormalReward> CreateNormalReward(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset rewardOffset = default(VectorOffset)) {
      // The reward vector offset is added before Id, following last-slot-first order. A default
      // VectorOffset has Value 0, which AddOffset skips, so the row gets no Reward field and
      // RewardLength reads 0.
      builder.StartTable(2);
      NormalReward.AddReward(builder, rewardOffset);
      NormalReward.AddId(builder, id);
      return NormalReward.EndNormalReward(builder);
    }

    public static void StartNormalReward(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddReward(FlatBufferBuilder builder, VectorOffset rewardOffset) { builder.AddOffset(1, rewardOffset.Value, 0); }
    /// <summary>
    /// Entries are 8-byte structs aligned to 4. After this call, the caller writes each struct into
    /// the builder, last element first, and ends the vector before StartNormalReward.
    /// </summary>
    public static void StartRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<NormalReward> EndNormalReward(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<NormalReward>(o);
    }
  };

  public struct NormalRewardRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static NormalRewardRefData GetRootAsNormalRewardRefData(ByteBuffer _bb) { return GetRootAsNormalRewardRefData(_bb, new NormalRewardRefData()); }
    public static NormalRewardRefData GetRootAsNormalRewardRefData(ByteBuffer _bb, NormalRewardRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public NormalRewardRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each call returns a new NormalReward view over the same buffer, and that view reads its
    /// fields from the buffer on every access.
    /// </summary>
    public NormalReward? NormalRewards(int j) { int o = __p.__offset(4); return o != 0 ? (NormalReward?)(new NormalReward()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int NormalRewardsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<NormalRewardRefData> CreateNormalRewardRefData(FlatBufferBuilder builder,
        VectorOffset NormalRewardsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      NormalRewardRefData.AddNormalRewards(builder, NormalRewardsOffset);
      return NormalRewardRefData.EndNormalRewardRefData(builder);
    }

    public static void StartNormalRewardRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddNormalRewards(FlatBufferBuilder builder, VectorOffset NormalRewardsOffset) { builder.AddOffset(0, NormalRewardsOffset.Value, 0); }
    public static VectorOffset CreateNormalRewardsVector(FlatBufferBuilder builder, Offset<NormalReward>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartNormalRewardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<NormalRewardRefData> EndNormalRewardRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<NormalRewardRefData>(o);
    }
    public static void FinishNormalRewardRefDataBuffer(FlatBufferBuilder builder, Offset<NormalRewardRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over NormalReward.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class NormalRewardTable : IRefData
  {
    static string dataFile = "NormalReward.bytes";
    static NormalRewardRefData _m_RefData;
    static NormalReward _m_FakeData;
    static Dictionary<int, NormalReward> _DataDic = new Dictionary<int, NormalReward>();
    static NormalRewardTable _m_instace;

    public static NormalReward NormalRewardsByKey(int _key)
    {
      // Both conditions must hold. Before LoadData the root's ByteBuffer is null, and after it
      // only Ids present in the file are keys.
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
          return _m_RefData.NormalRewardsLength;

        return 0;
      }
    }

    public static NormalReward NormalRewards(int _index)
    {
      // The index is a position in the file's vector, which is not the Id used by
      // NormalRewardsByKey.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.NormalRewardsLength)
      {
        NormalReward? _struct = _m_RefData.NormalRewards(_index);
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
    static NormalReward FakeData()
    {
      // Once row 0 is cached, later calls return it without touching _m_RefData.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.NormalRewardsLength == 0)
        return CLRefDataModule.EmptyRow<NormalReward>();
      _m_FakeData = _m_RefData.NormalRewards(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, and the instance stays referenced in
    /// _m_instace.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new NormalRewardTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // If GetFlatBuffersData returns null, the root stays default. Count then remains 0, and
        // every lookup logs and falls back to the empty row.
        _m_RefData = NormalRewardRefData.GetRootAsNormalRewardRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Reward entries are not read here. The dictionary stores the row view, and Reward(j)
          // reads the entries on demand.
          NormalReward _doc = NormalRewards(i);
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
