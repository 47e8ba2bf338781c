/*
 * Serves city science reference rows from a FlatBuffers binary, by Id or by position.
 * CityScienceTypeDoc reads one row in place in a shared ByteBuffer. CityScienceTypeDocRefData is
 * the root that holds a vector of those rows, and the Create/Add/End methods of both structs write
 * the same layout through a FlatBufferBuilder. CityScienceTypeDocTable keeps the parsed root and
 * an Id dictionary in static fields, which LoadData fills. Before loading, or for an unknown Id or
 * index, lookups log an error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds only a buffer position and a buffer reference, so each getter decodes from the buffer on
  /// every call.
  /// </summary>
  public struct CityScienceTypeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityScienceTypeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 is field 0 and each later field adds 2, so slot 12 is field 4. A zero slot means the
    /// field was never written, and the getter then returns 0 or null.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string PassiveEffectTypeName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Icons sit inline at 8 bytes each, so j = 3 reads at +24 into the vector. j must be below
    /// ScienceIconLength, which this getter does not check.
    /// </summary>
    public StructCommonResource? ScienceIcon(int j) { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int ScienceIconLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string ScienceIntroduce { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string ScienceName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<CityScienceTypeDoc> CreateCityScienceTypeDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset passiveEffectTypeNameOffset = default(StringOffset),
        VectorOffset scienceIconOffset = default(VectorOffset),
        StringOffset scienceIntroduceOffset = default(StringOffset),
        StringOffset scienceNameOffset = default(StringOffset)) {
      // String and vector offsets must be built before the table starts, because the builder
      // cannot nest objects. All five fields are 4 bytes wide, so adding them from index 4 down to
      // 0 adds no padding.
      builder.StartTable(5);
      CityScienceTypeDoc.AddScienceName(builder, scienceNameOffset);
      CityScienceTypeDoc.AddScienceIntroduce(builder, scienceIntroduceOffset);
      CityScienceTypeDoc.AddScienceIcon(builder, scienceIconOffset);
      CityScienceTypeDoc.AddPassiveEffectTypeName(builder, passiveEffectTypeNameOffset);
      // An id of 0 equals the default and is left out unless the builder forces defaults, yet Id
      // still reads back as 0.
      CityScienceTypeDoc.AddId(builder, id);
      return CityScienceTypeDoc.EndCityScienceTypeDoc(builder);
    }

    public static void StartCityScienceTypeDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddPassiveEffectTypeName(FlatBufferBuilder builder, StringOffset passiveEffectTypeNameOffset) { builder.AddOffset(1, passiveEffectTypeNameOffset.Value, 0); }
    public static void AddScienceIcon(FlatBufferBuilder builder, VectorOffset scienceIconOffset) { builder.AddOffset(2, scienceIconOffset.Value, 0); }
    /// <summary>
    /// Element size 8 and alignment 4 match the stride that ScienceIcon reads with.
    /// </summary>
    public static void StartScienceIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddScienceIntroduce(FlatBufferBuilder builder, StringOffset scienceIntroduceOffset) { builder.AddOffset(3, scienceIntroduceOffset.Value, 0); }
    public static void AddScienceName(FlatBufferBuilder builder, StringOffset scienceNameOffset) { builder.AddOffset(4, scienceNameOffset.Value, 0); }
    public static Offset<CityScienceTypeDoc> EndCityScienceTypeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityScienceTypeDoc>(o);
    }
  };

  public struct CityScienceTypeDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static CityScienceTypeDocRefData GetRootAsCityScienceTypeDocRefData(ByteBuffer _bb) { return GetRootAsCityScienceTypeDocRefData(_bb, new CityScienceTypeDocRefData()); }
    /// <summary>
    /// The int at Position is the root offset relative to Position, so adding Position gives the
    /// start of the root table.
    /// </summary>
    public static CityScienceTypeDocRefData GetRootAsCityScienceTypeDocRefData(ByteBuffer _bb, CityScienceTypeDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityScienceTypeDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each 4-byte element is an offset that __indirect follows to a row table, unlike the icons,
    /// which sit inline.
    /// </summary>
    public CityScienceTypeDoc? CityScienceTypeDocs(int j) { int o = __p.__offset(4); return o != 0 ? (CityScienceTypeDoc?)(new CityScienceTypeDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int CityScienceTypeDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<CityScienceTypeDocRefData> CreateCityScienceTypeDocRefData(FlatBufferBuilder builder,
        VectorOffset CityScienceTypeDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      CityScienceTypeDocRefData.AddCityScienceTypeDocs(builder, CityScienceTypeDocsOffset);
      return CityScienceTypeDocRefData.EndCityScienceTypeDocRefData(builder);
    }

    public static void StartCityScienceTypeDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddCityScienceTypeDocs(FlatBufferBuilder builder, VectorOffset CityScienceTypeDocsOffset) { builder.AddOffset(0, CityScienceTypeDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so pushing from the last offset to the first leaves
    /// data[0] first in the vector.
    /// </summary>
    public static VectorOffset CreateCityScienceTypeDocsVector(FlatBufferBuilder builder, Offset<CityScienceTypeDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartCityScienceTypeDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<CityScienceTypeDocRefData> EndCityScienceTypeDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityScienceTypeDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsCityScienceTypeDocRefData later reads back.
    /// </summary>
    public static void FinishCityScienceTypeDocRefDataBuffer(FlatBufferBuilder builder, Offset<CityScienceTypeDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over CityScienceTypeDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class CityScienceTypeDocTable : IRefData
  {
    static string dataFile = "CityScienceTypeDoc.bytes";
    /// <summary>
    /// Its buffer is null until LoadData parses the file, and every lookup checks that buffer
    /// first.
    /// </summary>
    static CityScienceTypeDocRefData _m_RefData;
    static CityScienceTypeDoc _m_FakeData;
    static Dictionary<int, CityScienceTypeDoc> _DataDic = new Dictionary<int, CityScienceTypeDoc>();
    static CityScienceTypeDocTable _m_instace;

    public static CityScienceTypeDoc CityScienceTypeDocsByKey(int _key)
    {
      // A miss logs an error and returns FakeData instead of throwing, so the caller gets a row
      // either way.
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
          return _m_RefData.CityScienceTypeDocsLength;

        return 0;
      }
    }

    public static CityScienceTypeDoc CityScienceTypeDocs(int _index)
    {
      // Before loading, or for an index at or past the row count, this logs an error and falls
      // back.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.CityScienceTypeDocsLength)
      {
        CityScienceTypeDoc? _struct = _m_RefData.CityScienceTypeDocs(_index);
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
    static CityScienceTypeDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so once rows load, a later call switches to row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.CityScienceTypeDocsLength == 0)
        return CLRefDataModule.EmptyRow<CityScienceTypeDoc>();
      _m_FakeData = _m_RefData.CityScienceTypeDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, and no file is read here.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new CityScienceTypeDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // On a null result the buffer stays null, Count stays 0, and every lookup falls back.
      if (_data != null)
      {
        _m_RefData = CityScienceTypeDocRefData.GetRootAsCityScienceTypeDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          CityScienceTypeDoc _doc = CityScienceTypeDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Ids 5, 7, 5 in file order store the first 5 and the 7, and the third row stays
          // reachable by index 2.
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
