/*
 * Loads city science rows from a FlatBuffers binary and serves them by position or by Id. Each
 * CityScienceDoc holds an Id, an EnumSciencePlusType stored as one signed byte, and an int value.
 * The rows sit in a vector under the CityScienceDocRefData root table. CityScienceDocTable
 * registers before the first scene loads, and its Init parses the file and indexes the rows by Id.
 * Before loading, Count is 0 and every lookup returns the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A read-only view over one science row. Each field is read from the buffer on every access.
  /// </summary>
  public struct CityScienceDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityScienceDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The enum is read as a single signed byte and cast. When the field is absent the reader
    /// returns None rather than casting 0.
    /// </summary>
    public EnumSciencePlusType SciencePlusType { get { int o = __p.__offset(6); return o != 0 ? (EnumSciencePlusType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSciencePlusType.None; } }
    public int ScienceValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Each Add names its own slot, so the call order only decides where the bytes land in the
    /// buffer. Here the two ints are written before the one-byte enum.
    /// </summary>
    public static Offset<CityScienceDoc> CreateCityScienceDoc(FlatBufferBuilder builder,
        int id = 0,
        EnumSciencePlusType sciencePlusType = EnumSciencePlusType.None,
        int scienceValue = 0) {
      builder.StartTable(3);
      CityScienceDoc.AddScienceValue(builder, scienceValue);
      CityScienceDoc.AddId(builder, id);
      CityScienceDoc.AddSciencePlusType(builder, sciencePlusType);
      return CityScienceDoc.EndCityScienceDoc(builder);
    }

    public static void StartCityScienceDoc(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// The value is cast to sbyte, so only enum values that fit in one signed byte round-trip. When
    /// the cast gives 0 the builder skips the field, and a reader then reports None.
    /// </summary>
    public static void AddSciencePlusType(FlatBufferBuilder builder, EnumSciencePlusType sciencePlusType) { builder.AddSbyte(1, (sbyte)sciencePlusType, 0); }
    public static void AddScienceValue(FlatBufferBuilder builder, int scienceValue) { builder.AddInt(2, scienceValue, 0); }
    public static Offset<CityScienceDoc> EndCityScienceDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityScienceDoc>(o);
    }
  };

  public struct CityScienceDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static CityScienceDocRefData GetRootAsCityScienceDocRefData(ByteBuffer _bb) { return GetRootAsCityScienceDocRefData(_bb, new CityScienceDocRefData()); }
    /// <summary>
    /// The four bytes at Position hold the root table's offset relative to Position.
    /// </summary>
    public static CityScienceDocRefData GetRootAsCityScienceDocRefData(ByteBuffer _bb, CityScienceDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityScienceDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector stores 4-byte offsets, so slot j is at the vector start plus j*4, and __indirect
    /// follows that offset to the row.
    /// </summary>
    public CityScienceDoc? CityScienceDocs(int j) { int o = __p.__offset(4); return o != 0 ? (CityScienceDoc?)(new CityScienceDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int CityScienceDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<CityScienceDocRefData> CreateCityScienceDocRefData(FlatBufferBuilder builder,
        VectorOffset CityScienceDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      CityScienceDocRefData.AddCityScienceDocs(builder, CityScienceDocsOffset);
      return CityScienceDocRefData.EndCityScienceDocRefData(builder);
    }

    public static void StartCityScienceDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddCityScienceDocs(FlatBufferBuilder builder, VectorOffset CityScienceDocsOffset) { builder.AddOffset(0, CityScienceDocsOffset.Value, 0); }
    /// <summary>
    /// Elements are added from the last index down because the builder writes back to front, which
    /// keeps the result in array order.
    /// </summary>
    public static VectorOffset CreateCityScienceDocsVector(FlatBufferBuilder builder, Offset<CityScienceDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartCityScienceDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<CityScienceDocRefData> EndCityScienceDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityScienceDocRefData>(o);
    }
    public static void FinishCityScienceDocRefDataBuffer(FlatBufferBuilder builder, Offset<CityScienceDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over CityScienceDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class CityScienceDocTable : IRefData
  {
    static string dataFile = "CityScienceDoc.bytes";
    static CityScienceDocRefData _m_RefData;
    static CityScienceDoc _m_FakeData;
    static Dictionary<int, CityScienceDoc> _DataDic = new Dictionary<int, CityScienceDoc>();
    static CityScienceDocTable _m_instace;

    public static CityScienceDoc CityScienceDocsByKey(int _key)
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
          return _m_RefData.CityScienceDocsLength;

        return 0;
      }
    }

    public static CityScienceDoc CityScienceDocs(int _index)
    {
      // Only the upper bound is checked here, so callers pass indexes from 0 up.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.CityScienceDocsLength)
      {
        CityScienceDoc? _struct = _m_RefData.CityScienceDocs(_index);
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
    static CityScienceDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.CityScienceDocsLength == 0)
        return CLRefDataModule.EmptyRow<CityScienceDoc>();
      // Reaching this line means at least one row exists, so index 0 always has a value. It is
      // cached for later calls.
      _m_FakeData = _m_RefData.CityScienceDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls this before the first scene loads. The file is read only when CLRefDataModule
      // calls Init.
      _m_instace = new CityScienceDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = CityScienceDocRefData.GetRootAsCityScienceDocRefData(new ByteBuffer(_data));
        // Count now reads the parsed vector, so every index in the loop is valid and no fallback
        // row is logged.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // A row without a stored Id reads as 0, so several such rows compete for key 0.
          CityScienceDoc _doc = CityScienceDocs(i);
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
