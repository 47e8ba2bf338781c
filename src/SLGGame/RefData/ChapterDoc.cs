/*
 * Loads chapter rows from a FlatBuffers binary and serves them by position or by Id.
 * ChapterDocRefData is the root table and holds a vector of ChapterDoc rows. Each row carries int
 * vectors for rewards and stages, a name, an inline StructCommonResource, a vector of those
 * structs, and an unlock level. ChapterDocTable registers before the first scene loads, and its
 * Init parses the file. Parsing then walks every row once to fill _DataDic keyed by Id, so key
 * lookups cost a dictionary probe instead of a scan. Before loading, Count is 0, every key reports
 * absent, and every lookup returns the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A read-only view over one chapter row. Every accessor resolves its field through the vtable on
  /// each call.
  /// </summary>
  public struct ChapterDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ChapterDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Each int vector stores 4-byte values inline, so element j sits at the vector start plus j*4.
    /// A missing vector reads as length 0, and any element of it reads as 0. Callers keep j below
    /// the matching Length property.
    /// </summary>
    public int ChapterHeroReward(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ChapterHeroRewardLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int ChapterNormalReward(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ChapterNormalRewardLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int HeroStages(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int HeroStagesLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string Name { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int NormalStages(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int NormalStagesLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// A struct field is stored inside the table itself, so its data starts at the field offset
    /// with no indirection. The result is null only when the field was never written.
    /// </summary>
    public StructCommonResource? SceneChapter { get { int o = __p.__offset(16); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    /// <summary>
    /// SceneFight entries are 8-byte structs stored inline, so entry j starts at the vector start
    /// plus j*8.
    /// </summary>
    public StructCommonResource? SceneFight(int j) { int o = __p.__offset(18); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int SceneFightLength { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int UnlockLevel { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Rows are built with Start, then the Add calls, then EndChapterDoc. Every string and vector
    /// must be created before StartChapterDoc, because the builder cannot open a table while
    /// another object is in progress. The 9 passed here matches the slot indexes 0 to 8 used by the
    /// Add methods.
    /// </summary>
    public static void StartChapterDoc(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddChapterHeroReward(FlatBufferBuilder builder, VectorOffset chapterHeroRewardOffset) { builder.AddOffset(1, chapterHeroRewardOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so values are added from the last index down and the
    /// vector reads in array order. The same holds for the other Create...Vector helpers.
    /// </summary>
    public static VectorOffset CreateChapterHeroRewardVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartChapterHeroRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddChapterNormalReward(FlatBufferBuilder builder, VectorOffset chapterNormalRewardOffset) { builder.AddOffset(2, chapterNormalRewardOffset.Value, 0); }
    public static VectorOffset CreateChapterNormalRewardVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartChapterNormalRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddHeroStages(FlatBufferBuilder builder, VectorOffset heroStagesOffset) { builder.AddOffset(3, heroStagesOffset.Value, 0); }
    public static VectorOffset CreateHeroStagesVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartHeroStagesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(4, nameOffset.Value, 0); }
    public static void AddNormalStages(FlatBufferBuilder builder, VectorOffset normalStagesOffset) { builder.AddOffset(5, normalStagesOffset.Value, 0); }
    public static VectorOffset CreateNormalStagesVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartNormalStagesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// The struct must be written into the builder immediately before this call, since AddStruct
    /// only accepts a struct that ends at the builder's current offset.
    /// </summary>
    public static void AddSceneChapter(FlatBufferBuilder builder, Offset<StructCommonResource> sceneChapterOffset) { builder.AddStruct(6, sceneChapterOffset.Value, 0); }
    public static void AddSceneFight(FlatBufferBuilder builder, VectorOffset sceneFightOffset) { builder.AddOffset(7, sceneFightOffset.Value, 0); }
    /// <summary>
    /// The vector has no Create helper, so the caller writes the 8-byte structs from last to first
    /// and then closes the vector with EndVector.
    /// </summary>
    public static void StartSceneFightVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddUnlockLevel(FlatBufferBuilder builder, int unlockLevel) { builder.AddInt(8, unlockLevel, 0); }
    public static Offset<ChapterDoc> EndChapterDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ChapterDoc>(o);
    }
  };

  public struct ChapterDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ChapterDocRefData GetRootAsChapterDocRefData(ByteBuffer _bb) { return GetRootAsChapterDocRefData(_bb, new ChapterDocRefData()); }
    /// <summary>
    /// The four bytes at Position hold the root table's offset relative to Position.
    /// </summary>
    public static ChapterDocRefData GetRootAsChapterDocRefData(ByteBuffer _bb, ChapterDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ChapterDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector stores 4-byte offsets, so slot j is at the vector start plus j*4, and __indirect
    /// follows that offset to the row. For example, j=5 reads the offset that is 20 bytes in.
    /// </summary>
    public ChapterDoc? ChapterDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ChapterDoc?)(new ChapterDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ChapterDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ChapterDocRefData> CreateChapterDocRefData(FlatBufferBuilder builder,
        VectorOffset ChapterDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ChapterDocRefData.AddChapterDocs(builder, ChapterDocsOffset);
      return ChapterDocRefData.EndChapterDocRefData(builder);
    }

    public static void StartChapterDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddChapterDocs(FlatBufferBuilder builder, VectorOffset ChapterDocsOffset) { builder.AddOffset(0, ChapterDocsOffset.Value, 0); }
    public static VectorOffset CreateChapterDocsVector(FlatBufferBuilder builder, Offset<ChapterDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartChapterDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ChapterDocRefData> EndChapterDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ChapterDocRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset that GetRootAsChapterDocRefData reads back.
    /// </summary>
    public static void FinishChapterDocRefDataBuffer(FlatBufferBuilder builder, Offset<ChapterDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ChapterDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ChapterDocTable : IRefData
  {
    static string dataFile = "ChapterDoc.bytes";
    static ChapterDocRefData _m_RefData;
    static ChapterDoc _m_FakeData;
    /// <summary>
    /// Filled once by LoadData and keyed by Id. Its values point into the buffer held by
    /// _m_RefData.
    /// </summary>
    static Dictionary<int, ChapterDoc> _DataDic = new Dictionary<int, ChapterDoc>();
    static ChapterDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static ChapterDoc ChapterDocsByKey(int _key)
    {
      // A missing key, or any key before loading, logs an error and returns the fallback row
      // instead of throwing.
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
          return _m_RefData.ChapterDocsLength;

        return 0;
      }
    }

    public static ChapterDoc ChapterDocs(int _index)
    {
      // Only the upper bound is checked here, so callers pass indexes from 0 up.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ChapterDocsLength)
      {
        ChapterDoc? _struct = _m_RefData.ChapterDocs(_index);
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
    static ChapterDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ChapterDocsLength == 0)
        return CLRefDataModule.EmptyRow<ChapterDoc>();
      // Reaching this line means at least one row exists, so index 0 always has a value. The
      // result is cached and later calls return it directly.
      _m_FakeData = _m_RefData.ChapterDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ChapterDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ChapterDocRefData.GetRootAsChapterDocRefData(new ByteBuffer(_data));
        // Count now reads the freshly parsed vector, so the loop covers every row in the file.
        // Each ChapterDocs(i) stays in range and never takes the fallback path.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // A row with no stored Id reads as 0, so several such rows all compete for key 0.
          ChapterDoc _doc = ChapterDocs(i);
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
