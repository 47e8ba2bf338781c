/*
 * Stores halo rows in a FlatBuffers binary and serves them through a static lookup. Unlike the
 * plain int tables, each HaloDoc row mixes an int, a vector of inline structs, an sbyte-backed
 * enum, an inline struct and two strings, each reached through its own vtable slot. HaloDocRefData
 * is the root, holding the vector of row offsets. HaloDocTable registers with CLRefDataModule
 * before the first scene loads, loads HaloDoc.bytes when Init runs, and indexes the rows by Id. It
 * also answers ContainsKey, and any miss logs an error and returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HaloDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HaloDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Struct elements are stored inline, 8 bytes each, so element j is at the vector start plus
    /// j*8 with no __indirect step (element 3 at +24). Returns null when the row has no attribute
    /// vector.
    /// </summary>
    public StructAttributeType? HaloAttribute(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int HaloAttributeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The byte is read signed and cast to the enum. When the field is absent the result is
    /// EnumActorCampType.None rather than a cast of 0.
    /// </summary>
    public EnumActorCampType HaloCamp { get { int o = __p.__offset(8); return o != 0 ? (EnumActorCampType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActorCampType.None; } }
    /// <summary>
    /// A struct field lies inside the table itself, so its position is o + bb_pos with no offset to
    /// follow; the result is null when the field is absent.
    /// </summary>
    public StructCommonResource? HaloIcon { get { int o = __p.__offset(10); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    /// <summary>
    /// __string follows the stored offset to a length-prefixed string. An absent field gives null,
    /// not an empty string, so callers must handle null.
    /// </summary>
    public string HaloIntroduce { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string HaloName { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int HaloNum { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// There is no single Create helper for this row type, so it is built with StartHaloDoc, the
    /// Add calls, then EndHaloDoc. StartTable(7) reserves one vtable slot per field.
    /// </summary>
    public static void StartHaloDoc(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddHaloAttribute(FlatBufferBuilder builder, VectorOffset haloAttributeOffset) { builder.AddOffset(1, haloAttributeOffset.Value, 0); }
    /// <summary>
    /// Each element is 8 bytes with 4-byte alignment. The caller writes the structs from last to
    /// first and then calls the builder's EndVector to get the offset for AddHaloAttribute.
    /// </summary>
    public static void StartHaloAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    /// <summary>
    /// The enum is narrowed to sbyte. A value equal to 0 is not written and reads back as None.
    /// </summary>
    public static void AddHaloCamp(FlatBufferBuilder builder, EnumActorCampType haloCamp) { builder.AddSbyte(2, (sbyte)haloCamp, 0); }
    /// <summary>
    /// A struct is placed inline in the table, so it must be written into the builder immediately
    /// before this call, while the table is open.
    /// </summary>
    public static void AddHaloIcon(FlatBufferBuilder builder, Offset<StructCommonResource> haloIconOffset) { builder.AddStruct(3, haloIconOffset.Value, 0); }
    public static void AddHaloIntroduce(FlatBufferBuilder builder, StringOffset haloIntroduceOffset) { builder.AddOffset(4, haloIntroduceOffset.Value, 0); }
    public static void AddHaloName(FlatBufferBuilder builder, StringOffset haloNameOffset) { builder.AddOffset(5, haloNameOffset.Value, 0); }
    public static void AddHaloNum(FlatBufferBuilder builder, int haloNum) { builder.AddInt(6, haloNum, 0); }
    public static Offset<HaloDoc> EndHaloDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HaloDoc>(o);
    }
  };

  public struct HaloDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HaloDocRefData GetRootAsHaloDocRefData(ByteBuffer _bb) { return GetRootAsHaloDocRefData(_bb, new HaloDocRefData()); }
    public static HaloDocRefData GetRootAsHaloDocRefData(ByteBuffer _bb, HaloDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HaloDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector element is a 4-byte offset, so row j is at the vector start plus j*4, reached
    /// through __indirect.
    /// </summary>
    public HaloDoc? HaloDocs(int j) { int o = __p.__offset(4); return o != 0 ? (HaloDoc?)(new HaloDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HaloDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HaloDocRefData> CreateHaloDocRefData(FlatBufferBuilder builder,
        VectorOffset HaloDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HaloDocRefData.AddHaloDocs(builder, HaloDocsOffset);
      return HaloDocRefData.EndHaloDocRefData(builder);
    }

    public static void StartHaloDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHaloDocs(FlatBufferBuilder builder, VectorOffset HaloDocsOffset) { builder.AddOffset(0, HaloDocsOffset.Value, 0); }
    public static VectorOffset CreateHaloDocsVector(FlatBufferBuilder builder, Offset<HaloDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHaloDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HaloDocRefData> EndHaloDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HaloDocRefData>(o);
    }
    public static void FinishHaloDocRefDataBuffer(FlatBufferBuilder builder, Offset<HaloDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HaloDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HaloDocTable : IRefData
  {
    static string dataFile = "HaloDoc.bytes";
    static HaloDocRefData _m_RefData;
    static HaloDoc _m_FakeData;
    static Dictionary<int, HaloDoc> _DataDic = new Dictionary<int, HaloDoc>();
    static HaloDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      // The dictionary holds only the first row for each Id, so a key present in the file only as
      // a later duplicate still reports true here.
      return _DataDic.ContainsKey(_key);
    }

    public static HaloDoc HaloDocsByKey(int _key)
    {
      // Both tests are needed: the dictionary is empty before loading, and the buffer test keeps
      // lookups on the FakeData path until a file is parsed.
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
          return _m_RefData.HaloDocsLength;

        return 0;
      }
    }

    public static HaloDoc HaloDocs(int _index)
    {
      // An index at or past HaloDocsLength skips the read and goes to the error path.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HaloDocsLength)
      {
        HaloDoc? _struct = _m_RefData.HaloDocs(_index);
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
    static HaloDoc FakeData()
    {
      // The first successful call caches row 0. An empty or unloaded table is not cached, so it is
      // checked again on every call.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HaloDocsLength == 0)
        return CLRefDataModule.EmptyRow<HaloDoc>();
      _m_FakeData = _m_RefData.HaloDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // _m_instace keeps the registered instance; the table's data itself lives in the static
      // fields.
      _m_instace = new HaloDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData is set before Count is read, because Count reports 0 while the buffer is
        // null.
        _m_RefData = HaloDocRefData.GetRootAsHaloDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Here i is always below the count, so HaloDocs never takes its error branch during
          // loading.
          HaloDoc _doc = HaloDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // The stored HaloDoc is a view into the same buffer as _m_RefData, so its strings and
          // structs are read lazily when accessed.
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
