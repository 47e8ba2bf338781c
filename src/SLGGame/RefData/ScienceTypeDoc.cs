/*
 * Reads science-type rows out of a FlatBuffers blob and serves them by Id or by position.
 * ScienceTypeDoc is a view onto one row inside the shared ByteBuffer. ScienceTypeDocRefData is the
 * root table that holds the vector of rows, and the Create, Start, Add and End helpers write that
 * same layout when a buffer is built. ScienceTypeDocTable registers itself with CLRefDataModule
 * before the first scene loads. Once that module calls Init, LoadData fetches the bytes, sets them
 * as the root and indexes every row by Id in a static dictionary; until then every lookup finds a
 * null buffer and falls back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A value-type cursor that holds only a Table (a buffer reference plus this row's position), so
  /// copies are cheap and every copy reads the same bytes.
  /// </summary>
  public struct ScienceTypeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ScienceTypeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset looks up the field's vtable slot: slot 4 is field 0, and each later field adds 2,
    /// so ScienceName at 12 is field 4, matching AddScienceName. A result of 0 means the field was
    /// never written, so the getter returns the default, here 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as a single byte; any nonzero byte reads as true.
    /// </summary>
    public bool LevelUpDes { get { int o = __p.__offset(6); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    /// <summary>
    /// An absent string reads as null, not as an empty string, so callers that measure or join it
    /// must allow for null.
    /// </summary>
    public string ScienceIntroduce { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int ScienceLvLimt { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string ScienceName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// ScienceIcon is a vector of 8-byte inline structs, so element j starts at the vector body
    /// plus j * 8 with no indirection; for j = 2 that is 16 bytes in. Callers keep j within 0 to
    /// ScienceIconLength - 1.
    /// </summary>
    public StructCommonResource? ScienceIcon(int j) { int o = __p.__offset(14); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int ScienceIconLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ScienceTypeDoc> CreateScienceTypeDoc(FlatBufferBuilder builder,
        int id = 0,
        bool levelUpDes = false,
        StringOffset scienceIntroduceOffset = default(StringOffset),
        int scienceLvLimt = 0,
        StringOffset scienceNameOffset = default(StringOffset),
        VectorOffset scienceIconOffset = default(VectorOffset)) {
      // Fields are added largest first: the 4-byte offsets and ints go in, then the 1-byte bool
      // last, so the builder inserts less padding. Every offset passed in must already be
      // finished, because a string or vector cannot be built while a table is open.
      builder.StartTable(6);
      ScienceTypeDoc.AddScienceIcon(builder, scienceIconOffset);
      ScienceTypeDoc.AddScienceName(builder, scienceNameOffset);
      ScienceTypeDoc.AddScienceLvLimt(builder, scienceLvLimt);
      ScienceTypeDoc.AddScienceIntroduce(builder, scienceIntroduceOffset);
      ScienceTypeDoc.AddId(builder, id);
      ScienceTypeDoc.AddLevelUpDes(builder, levelUpDes);
      return ScienceTypeDoc.EndScienceTypeDoc(builder);
    }

    public static void StartScienceTypeDoc(FlatBufferBuilder builder) { builder.StartTable(6); }
    /// <summary>
    /// AddInt with default 0 skips a value equal to 0 unless the builder forces defaults; the
    /// reader then finds no slot and still returns 0, so the round trip is unchanged.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddLevelUpDes(FlatBufferBuilder builder, bool levelUpDes) { builder.AddBool(1, levelUpDes, false); }
    public static void AddScienceIntroduce(FlatBufferBuilder builder, StringOffset scienceIntroduceOffset) { builder.AddOffset(2, scienceIntroduceOffset.Value, 0); }
    public static void AddScienceLvLimt(FlatBufferBuilder builder, int scienceLvLimt) { builder.AddInt(3, scienceLvLimt, 0); }
    public static void AddScienceName(FlatBufferBuilder builder, StringOffset scienceNameOffset) { builder.AddOffset(4, scienceNameOffset.Value, 0); }
    public static void AddScienceIcon(FlatBufferBuilder builder, VectorOffset scienceIconOffset) { builder.AddOffset(5, scienceIconOffset.Value, 0); }
    /// <summary>
    /// Elements are 8 bytes with 4-byte alignment. After this call, push the structs in reverse
    /// order, because the builder writes back to front, and then call EndVector.
    /// </summary>
    public static void StartScienceIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<ScienceTypeDoc> EndScienceTypeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ScienceTypeDoc>(o);
    }
  };

  public struct ScienceTypeDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ScienceTypeDocRefData GetRootAsScienceTypeDocRefData(ByteBuffer _bb) { return GetRootAsScienceTypeDocRefData(_bb, new ScienceTypeDocRefData()); }
    /// <summary>
    /// The 4 bytes at the buffer's Position hold the root table's offset relative to that position,
    /// so Position plus that value is where the root table starts.
    /// </summary>
    public static ScienceTypeDocRefData GetRootAsScienceTypeDocRefData(ByteBuffer _bb, ScienceTypeDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ScienceTypeDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector slot is a 4-byte relative offset to a row table, which __indirect resolves. Row
    /// j's slot is at the vector start + j * 4; for example, j = 3 reads 12 bytes in.
    /// </summary>
    public ScienceTypeDoc? ScienceTypeDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ScienceTypeDoc?)(new ScienceTypeDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ScienceTypeDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ScienceTypeDocRefData> CreateScienceTypeDocRefData(FlatBufferBuilder builder,
        VectorOffset ScienceTypeDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ScienceTypeDocRefData.AddScienceTypeDocs(builder, ScienceTypeDocsOffset);
      return ScienceTypeDocRefData.EndScienceTypeDocRefData(builder);
    }

    public static void StartScienceTypeDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddScienceTypeDocs(FlatBufferBuilder builder, VectorOffset ScienceTypeDocsOffset) { builder.AddOffset(0, ScienceTypeDocsOffset.Value, 0); }
    /// <summary>
    /// Walks data from last to first because the builder grows downward, so the finished vector
    /// reads back in the array's original order. An empty array gives a zero-length vector.
    /// </summary>
    public static VectorOffset CreateScienceTypeDocsVector(FlatBufferBuilder builder, Offset<ScienceTypeDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartScienceTypeDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ScienceTypeDocRefData> EndScienceTypeDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ScienceTypeDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsScienceTypeDocRefData later reads at the buffer's
    /// Position.
    /// </summary>
    public static void FinishScienceTypeDocRefDataBuffer(FlatBufferBuilder builder, Offset<ScienceTypeDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ScienceTypeDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ScienceTypeDocTable : IRefData
  {
    static string dataFile = "ScienceTypeDoc.bytes";
    /// <summary>
    /// Left at its default until LoadData succeeds; its null ByteBuffer is the "not loaded" signal
    /// that every lookup tests.
    /// </summary>
    static ScienceTypeDocRefData _m_RefData;
    static ScienceTypeDoc _m_FakeData;
    /// <summary>
    /// Maps Id to a row view; each view reads through the same buffer held by _m_RefData.
    /// </summary>
    static Dictionary<int, ScienceTypeDoc> _DataDic = new Dictionary<int, ScienceTypeDoc>();
    static ScienceTypeDocTable _m_instace;

    /// <summary>
    /// On a miss the fallback is row 0 itself, so the returned row's Id is row 0's Id (or 0 for an
    /// empty row), not _key.
    /// </summary>
    public static ScienceTypeDoc ScienceTypeDocsByKey(int _key)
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
          return _m_RefData.ScienceTypeDocsLength;

        return 0;
      }
    }

    public static ScienceTypeDoc ScienceTypeDocs(int _index)
    {
      // When nothing is loaded, or when _index is at or past the row count, the call falls through
      // to the error log. For example, with 5 rows, _index 5 returns FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ScienceTypeDocsLength)
      {
        ScienceTypeDoc? _struct = _m_RefData.ScienceTypeDocs(_index);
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
    static ScienceTypeDoc FakeData()
    {
      // Once row 0 has been read it is cached here. The empty-row result is never cached, so a
      // call made after a successful load switches to row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ScienceTypeDocsLength == 0)
        return CLRefDataModule.EmptyRow<ScienceTypeDoc>();
      _m_FakeData = _m_RefData.ScienceTypeDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the table is already known to
    /// CLRefDataModule before that module initialises its tables.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ScienceTypeDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // If CLRefDataModule returns no bytes, nothing is set; the table stays unloaded and every
      // lookup falls back to FakeData.
      if (_data != null)
      {
        // The root must be set first, because that makes ByteBuffer non-null; Count and
        // ScienceTypeDocs below depend on it, and without it the loop would see 0 rows.
        _m_RefData = ScienceTypeDocRefData.GetRootAsScienceTypeDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ScienceTypeDoc _doc = ScienceTypeDocs(i);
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

    /// <summary>
    /// This is the IRefData entry point that CLRefDataModule calls, and LoadData runs only from
    /// here.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
