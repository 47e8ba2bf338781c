/*
 * Maps the HeroRune.bytes FlatBuffers file onto read-only row views and a static lookup keyed by
 * Id. HeroRune reads one row straight from the shared ByteBuffer. HeroRuneRefData is the file's
 * root and holds the vector of rows. HeroRuneTable owns both through static fields. Register hands
 * an instance to CLRefDataModule before the first scene loads, and that module's Init then runs
 * LoadData, which parses the root and fills _DataDic. Until then every lookup logs an error and
 * returns the fallback row from FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroRune : IFlatbufferObject
  {
    /// <summary>
    /// Holds only a position and the ByteBuffer reference, so copying a HeroRune copies a view, not
    /// the row's data.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroRune __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset reads the field's vtable slot, which is 4 + 2 * field index, so Id as field 0 uses
    /// 4. It yields 0 when the writer left the field out, and the property then returns the default
    /// 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Struct elements sit inline 8 bytes apart, so element j starts at vector start + j * 8. j
    /// must lie in 0..AttributeTypeLength-1, and the result is null only when the whole vector is
    /// absent.
    /// </summary>
    public StructAttributeType? AttributeType(int j) { int o = __p.__offset(6); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int AttributeTypeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public StructCommonResource? Icon(int j) { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Every vector offset must be finished before this call, because the builder cannot start a
    /// nested object while a table is open. Fields are added from last to first, and an Id of 0 or
    /// a zero vector offset equals its default and is left out of the buffer.
    /// </summary>
    public static Offset<HeroRune> CreateHeroRune(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset attributeTypeOffset = default(VectorOffset),
        VectorOffset iconOffset = default(VectorOffset)) {
      builder.StartTable(3);
      HeroRune.AddIcon(builder, iconOffset);
      HeroRune.AddAttributeType(builder, attributeTypeOffset);
      HeroRune.AddId(builder, id);
      return HeroRune.EndHeroRune(builder);
    }

    public static void StartHeroRune(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAttributeType(FlatBufferBuilder builder, VectorOffset attributeTypeOffset) { builder.AddOffset(1, attributeTypeOffset.Value, 0); }
    /// <summary>
    /// Opens a vector of 8-byte structs aligned to 4. The caller writes the elements last-to-first,
    /// since the builder grows backwards, and then closes the vector with builder.EndVector.
    /// </summary>
    public static void StartAttributeTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(2, iconOffset.Value, 0); }
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<HeroRune> EndHeroRune(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroRune>(o);
    }
  };

  public struct HeroRuneRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroRuneRefData GetRootAsHeroRuneRefData(ByteBuffer _bb) { return GetRootAsHeroRuneRefData(_bb, new HeroRuneRefData()); }
    public static HeroRuneRefData GetRootAsHeroRuneRefData(ByteBuffer _bb, HeroRuneRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroRuneRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public HeroRune? HeroRunes(int j) { int o = __p.__offset(4); return o != 0 ? (HeroRune?)(new HeroRune()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroRunesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroRuneRefData> CreateHeroRuneRefData(FlatBufferBuilder builder,
        VectorOffset HeroRunesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroRuneRefData.AddHeroRunes(builder, HeroRunesOffset);
      return HeroRuneRefData.EndHeroRuneRefData(builder);
    }

    public static void StartHeroRuneRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroRunes(FlatBufferBuilder builder, VectorOffset HeroRunesOffset) { builder.AddOffset(0, HeroRunesOffset.Value, 0); }
    public static VectorOffset CreateHeroRunesVector(FlatBufferBuilder builder, Offset<HeroRune>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroRunesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroRuneRefData> EndHeroRuneRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroRuneRefData>(o);
    }
    public static void FinishHeroRuneRefDataBuffer(FlatBufferBuilder builder, Offset<HeroRuneRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroRune.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroRuneTable : IRefData
  {
    static string dataFile = "HeroRune.bytes";
    static HeroRuneRefData _m_RefData;
    static HeroRune _m_FakeData;
    /// <summary>
    /// Filled by LoadData. Each value is a view into the same buffer as _m_RefData, so storing rows
    /// here copies no row data.
    /// </summary>
    static Dictionary<int, HeroRune> _DataDic = new Dictionary<int, HeroRune>();
    static HeroRuneTable _m_instace;

    public static HeroRune HeroRunesByKey(int _key)
    {
      // Checking the buffer first makes lookups made before loading fall through to FakeData. A
      // miss returns row 0, which callers can tell from a hit only by comparing its Id with the
      // key.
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
          return _m_RefData.HeroRunesLength;

        return 0;
      }
    }

    public static HeroRune HeroRunes(int _index)
    {
      // _index must also be at least 0. Within range, HeroRunes(_index) is non-null because a
      // nonzero length means the vector field exists.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroRunesLength)
      {
        HeroRune? _struct = _m_RefData.HeroRunes(_index);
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
    static HeroRune FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroRunesLength == 0)
        return CLRefDataModule.EmptyRow<HeroRune>();
      // A length above zero means the vector exists, so .Value cannot throw. Caching happens only
      // here, so a call made before loading does not pin the empty row.
      _m_FakeData = _m_RefData.HeroRunes(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new HeroRuneTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = HeroRuneRefData.GetRootAsHeroRuneRefData(new ByteBuffer(_data));
        // Count is read after _m_RefData is set, so the loop walks the freshly parsed vector and
        // every HeroRunes(i) call stays in range.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          HeroRune _doc = HeroRunes(i);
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
