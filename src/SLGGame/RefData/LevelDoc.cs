/*
 * Loads the LevelDoc.bytes FlatBuffers file and serves its rows. Each row holds an id, a dungeon
 * type, energy, boss and level numbers, texts, monster and prerequisite id lists, troop and reward
 * values, a chapter id and a first-reward list. LevelDoc reads these fields lazily from the shared
 * ByteBuffer. LevelDocRefData is the root table carrying the row vector. LevelDocTable holds the
 * parsed root and an Id-keyed dictionary in static fields. Register gives the table to
 * CLRefDataModule before the first scene, and that module's Init loads the data. Lookups made
 * earlier log an error and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct LevelDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public LevelDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The type is stored as one signed byte and cast to EnumDungeonsType, so only values in
    /// -128..127 survive a write and read. An absent field reads as EnumDungeonsType.None.
    /// </summary>
    public EnumDungeonsType DungeonsType { get { int o = __p.__offset(6); return o != 0 ? (EnumDungeonsType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumDungeonsType.None; } }
    public int Energy { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Intro and Name are decoded into a new string each time they are read and are null when
    /// absent, so callers must handle null.
    /// </summary>
    public string Intro { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int LevelBoss { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int LevelNum { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ids sit 4 bytes apart from the vector start. j must lie in 0..MonsterIdsListLength-1, and
    /// the method returns 0 when the row has no list.
    /// </summary>
    public int MonsterIdsList(int j) { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int MonsterIdsListLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string Name { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Uses the same layout as MonsterIdsList. A row without this vector has PreLevelIDLength 0, so
    /// a loop over it does nothing.
    /// </summary>
    public int PreLevelID(int j) { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int PreLevelIDLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int RecommendedTroops { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Reward { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SceneChapterId { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Unlike the int lists, the elements are 8-byte structs read in place, so element j starts 8 *
    /// j bytes into the vector.
    /// </summary>
    public StructCostMaterialList? FirstReward(int j) { int o = __p.__offset(28); return o != 0 ? (StructCostMaterialList?)(new StructCostMaterialList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int FirstRewardLength { get { int o = __p.__offset(28); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<LevelDoc> CreateLevelDoc(FlatBufferBuilder builder,
        int id = 0,
        EnumDungeonsType dungeonsType = EnumDungeonsType.None,
        int energy = 0,
        StringOffset introOffset = default(StringOffset),
        int levelBoss = 0,
        int levelNum = 0,
        VectorOffset monsterIdsListOffset = default(VectorOffset),
        StringOffset nameOffset = default(StringOffset),
        VectorOffset preLevelIDOffset = default(VectorOffset),
        int recommendedTroops = 0,
        int reward = 0,
        int sceneChapterId = 0,
        VectorOffset firstRewardOffset = default(VectorOffset)) {
      // Fields are added from slot 12 down to 0, with the one-byte DungeonsType added last after
      // all the four-byte fields, which keeps the larger values together in the layout. Strings
      // and vectors must be created before this call, because the builder cannot build them inside
      // an open table.
      builder.StartTable(13);
      LevelDoc.AddFirstReward(builder, firstRewardOffset);
      LevelDoc.AddSceneChapterId(builder, sceneChapterId);
      LevelDoc.AddReward(builder, reward);
      LevelDoc.AddRecommendedTroops(builder, recommendedTroops);
      LevelDoc.AddPreLevelID(builder, preLevelIDOffset);
      LevelDoc.AddName(builder, nameOffset);
      LevelDoc.AddMonsterIdsList(builder, monsterIdsListOffset);
      LevelDoc.AddLevelNum(builder, levelNum);
      LevelDoc.AddLevelBoss(builder, levelBoss);
      LevelDoc.AddIntro(builder, introOffset);
      LevelDoc.AddEnergy(builder, energy);
      LevelDoc.AddId(builder, id);
      LevelDoc.AddDungeonsType(builder, dungeonsType);
      return LevelDoc.EndLevelDoc(builder);
    }

    public static void StartLevelDoc(FlatBufferBuilder builder) { builder.StartTable(13); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// The cast drops any bits above a signed byte, and a value equal to 0 is not written at all.
    /// </summary>
    public static void AddDungeonsType(FlatBufferBuilder builder, EnumDungeonsType dungeonsType) { builder.AddSbyte(1, (sbyte)dungeonsType, 0); }
    public static void AddEnergy(FlatBufferBuilder builder, int energy) { builder.AddInt(2, energy, 0); }
    public static void AddIntro(FlatBufferBuilder builder, StringOffset introOffset) { builder.AddOffset(3, introOffset.Value, 0); }
    public static void AddLevelBoss(FlatBufferBuilder builder, int levelBoss) { builder.AddInt(4, levelBoss, 0); }
    public static void AddLevelNum(FlatBufferBuilder builder, int levelNum) { builder.AddInt(5, levelNum, 0); }
    public static void AddMonsterIdsList(FlatBufferBuilder builder, VectorOffset monsterIdsListOffset) { builder.AddOffset(6, monsterIdsListOffset.Value, 0); }
    /// <summary>
    /// Writes data from the end because the builder grows backwards. An empty array yields a valid
    /// zero-length vector.
    /// </summary>
    public static VectorOffset CreateMonsterIdsListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartMonsterIdsListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(7, nameOffset.Value, 0); }
    public static void AddPreLevelID(FlatBufferBuilder builder, VectorOffset preLevelIDOffset) { builder.AddOffset(8, preLevelIDOffset.Value, 0); }
    public static VectorOffset CreatePreLevelIDVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartPreLevelIDVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddRecommendedTroops(FlatBufferBuilder builder, int recommendedTroops) { builder.AddInt(9, recommendedTroops, 0); }
    public static void AddReward(FlatBufferBuilder builder, int reward) { builder.AddInt(10, reward, 0); }
    public static void AddSceneChapterId(FlatBufferBuilder builder, int sceneChapterId) { builder.AddInt(11, sceneChapterId, 0); }
    public static void AddFirstReward(FlatBufferBuilder builder, VectorOffset firstRewardOffset) { builder.AddOffset(12, firstRewardOffset.Value, 0); }
    public static void StartFirstRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<LevelDoc> EndLevelDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<LevelDoc>(o);
    }
  };

  public struct LevelDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static LevelDocRefData GetRootAsLevelDocRefData(ByteBuffer _bb) { return GetRootAsLevelDocRefData(_bb, new LevelDocRefData()); }
    public static LevelDocRefData GetRootAsLevelDocRefData(ByteBuffer _bb, LevelDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public LevelDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The element at vector start + j * 4 is an offset relative to itself, so __indirect turns it
    /// into the row's absolute position.
    /// </summary>
    public LevelDoc? LevelDocs(int j) { int o = __p.__offset(4); return o != 0 ? (LevelDoc?)(new LevelDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int LevelDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<LevelDocRefData> CreateLevelDocRefData(FlatBufferBuilder builder,
        VectorOffset LevelDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      LevelDocRefData.AddLevelDocs(builder, LevelDocsOffset);
      return LevelDocRefData.EndLevelDocRefData(builder);
    }

    public static void StartLevelDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddLevelDocs(FlatBufferBuilder builder, VectorOffset LevelDocsOffset) { builder.AddOffset(0, LevelDocsOffset.Value, 0); }
    public static VectorOffset CreateLevelDocsVector(FlatBufferBuilder builder, Offset<LevelDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartLevelDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<LevelDocRefData> EndLevelDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<LevelDocRefData>(o);
    }
    public static void FinishLevelDocRefDataBuffer(FlatBufferBuilder builder, Offset<LevelDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over LevelDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class LevelDocTable : IRefData
  {
    static string dataFile = "LevelDoc.bytes";
    static LevelDocRefData _m_RefData;
    static LevelDoc _m_FakeData;
    static Dictionary<int, LevelDoc> _DataDic = new Dictionary<int, LevelDoc>();
    static LevelDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      // Also true for Id 0 when some row lacks an Id, since LoadData stores such rows under 0.
      return _DataDic.ContainsKey(_key);
    }

    public static LevelDoc LevelDocsByKey(int _key)
    {
      // Pair this with ContainsKey to avoid the error log. On a miss the returned row is row 0 or
      // an empty row, never a row with the requested key.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // Counts every row in the file, including duplicate Ids that _DataDic skipped, so Count
        // can exceed the number of distinct keys.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.LevelDocsLength;

        return 0;
      }
    }

    public static LevelDoc LevelDocs(int _index)
    {
      // Reads from the buffer, not from _DataDic, so a row shadowed by an earlier duplicate Id can
      // still be reached by index.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.LevelDocsLength)
      {
        LevelDoc? _struct = _m_RefData.LevelDocs(_index);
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
    static LevelDoc FakeData()
    {
      // Once row 0 is cached its buffer is non-null, so this check returns it without touching
      // _m_RefData again.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.LevelDocsLength == 0)
        return CLRefDataModule.EmptyRow<LevelDoc>();
      _m_FakeData = _m_RefData.LevelDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new LevelDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData unset, so the table stays empty and every lookup keeps
      // falling back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // GetRoot reads the root offset stored at the buffer's start and positions the
        // LevelDocRefData view on that table.
        _m_RefData = LevelDocRefData.GetRootAsLevelDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Each row is fetched by index, so every row is visited once in file order, including
          // rows whose Id repeats.
          LevelDoc _doc = LevelDocs(i);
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
      // Fills the shared static fields, so every LevelDocTable instance sees the same data.
      LoadData();
    }
  }

}
