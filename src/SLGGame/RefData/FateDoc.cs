/*
 * Reads fate rows from FateDoc.bytes. Each FateDoc carries an Id, a FateName string, a list of
 * HeroId values, a SciencePlusType and a ScienceValue. FateDocRefData is the root table, and its
 * only field is a vector of offsets to FateDoc tables. FateDocTable registers with CLRefDataModule
 * before the first scene loads, reads that root in Init and indexes the rows by Id. Lookups made
 * before loading, or for a missing key or index, log an error and return the row from FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct FateDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public FateDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// __string decodes the UTF-8 bytes into a new string on each read. An absent name gives null,
    /// so callers must handle null.
    /// </summary>
    public string FateName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// HeroId is a vector of 4-byte ints read at base + j * 4 with no bounds check. Keep j below
    /// HeroIdLength, which is 0 when the list is absent.
    /// </summary>
    public int HeroId(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int HeroIdLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The type is stored as one signed byte and cast to the enum. When the field is absent the
    /// getter returns EnumSciencePlusType.None.
    /// </summary>
    public EnumSciencePlusType SciencePlusType { get { int o = __p.__offset(10); return o != 0 ? (EnumSciencePlusType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSciencePlusType.None; } }
    public int ScienceValue { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<FateDoc> CreateFateDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset fateNameOffset = default(StringOffset),
        VectorOffset heroIdOffset = default(VectorOffset),
        EnumSciencePlusType sciencePlusType = EnumSciencePlusType.None,
        int scienceValue = 0) {
      // The 4-byte fields go in before the 1-byte SciencePlusType to keep the builder's alignment
      // padding small. Slots 0..4 still map to reader offsets 4..12 whatever the call order.
      builder.StartTable(5);
      FateDoc.AddScienceValue(builder, scienceValue);
      FateDoc.AddHeroId(builder, heroIdOffset);
      FateDoc.AddFateName(builder, fateNameOffset);
      FateDoc.AddId(builder, id);
      FateDoc.AddSciencePlusType(builder, sciencePlusType);
      return FateDoc.EndFateDoc(builder);
    }

    public static void StartFateDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddFateName(FlatBufferBuilder builder, StringOffset fateNameOffset) { builder.AddOffset(1, fateNameOffset.Value, 0); }
    public static void AddHeroId(FlatBufferBuilder builder, VectorOffset heroIdOffset) { builder.AddOffset(2, heroIdOffset.Value, 0); }
    /// <summary>
    /// Ints are pushed last to first because the builder writes backwards. For data {11, 22, 33} it
    /// pushes 33, 22, 11, and HeroId(0) then reads 11.
    /// </summary>
    public static VectorOffset CreateHeroIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartHeroIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// AddSbyte skips the write when the sbyte value is 0, and the reader then reports
    /// EnumSciencePlusType.None for the absent field.
    /// </summary>
    public static void AddSciencePlusType(FlatBufferBuilder builder, EnumSciencePlusType sciencePlusType) { builder.AddSbyte(3, (sbyte)sciencePlusType, 0); }
    public static void AddScienceValue(FlatBufferBuilder builder, int scienceValue) { builder.AddInt(4, scienceValue, 0); }
    public static Offset<FateDoc> EndFateDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<FateDoc>(o);
    }
  };

  public struct FateDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static FateDocRefData GetRootAsFateDocRefData(ByteBuffer _bb) { return GetRootAsFateDocRefData(_bb, new FateDocRefData()); }
    /// <summary>
    /// The root table's position is the uoffset stored at the buffer position, plus that position.
    /// </summary>
    public static FateDocRefData GetRootAsFateDocRefData(ByteBuffer _bb, FateDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public FateDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset, and __indirect follows it to the FateDoc table itself.
    /// </summary>
    public FateDoc? FateDocs(int j) { int o = __p.__offset(4); return o != 0 ? (FateDoc?)(new FateDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int FateDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<FateDocRefData> CreateFateDocRefData(FlatBufferBuilder builder,
        VectorOffset FateDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      FateDocRefData.AddFateDocs(builder, FateDocsOffset);
      return FateDocRefData.EndFateDocRefData(builder);
    }

    public static void StartFateDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddFateDocs(FlatBufferBuilder builder, VectorOffset FateDocsOffset) { builder.AddOffset(0, FateDocsOffset.Value, 0); }
    /// <summary>
    /// Pushing from the last offset to the first leaves data[0] as FateDocs(0) after reading.
    /// </summary>
    public static VectorOffset CreateFateDocsVector(FlatBufferBuilder builder, Offset<FateDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartFateDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<FateDocRefData> EndFateDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<FateDocRefData>(o);
    }
    public static void FinishFateDocRefDataBuffer(FlatBufferBuilder builder, Offset<FateDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over FateDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class FateDocTable : IRefData
  {
    static string dataFile = "FateDoc.bytes";
    static FateDocRefData _m_RefData;
    static FateDoc _m_FakeData;
    static Dictionary<int, FateDoc> _DataDic = new Dictionary<int, FateDoc>();
    static FateDocTable _m_instace;

    /// <summary>
    /// Returns a row even on a miss: the key is logged and FakeData supplies row 0, or an all-zero
    /// row when nothing is loaded.
    /// </summary>
    public static FateDoc FateDocsByKey(int _key)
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
          return _m_RefData.FateDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Only the upper bound is compared, so index equal to the row count logs and returns FakeData.
    /// </summary>
    public static FateDoc FateDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.FateDocsLength)
      {
        FateDoc? _struct = _m_RefData.FateDocs(_index);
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
    static FateDoc FakeData()
    {
      // A cached row is recognised by its non-null buffer, because the default struct's buffer is
      // null.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The all-zero row is returned without caching, so row 0 can still be cached once data
      // loads.
      if (_m_RefData.ByteBuffer == null || _m_RefData.FateDocsLength == 0)
        return CLRefDataModule.EmptyRow<FateDoc>();
      _m_FakeData = _m_RefData.FateDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new FateDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If no bytes come back, nothing is assigned, and Count and every lookup behave as if the
      // file were empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = FateDocRefData.GetRootAsFateDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Because i < Count, this reads a real row and never reaches FakeData.
          FateDoc _doc = FateDocs(i);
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
