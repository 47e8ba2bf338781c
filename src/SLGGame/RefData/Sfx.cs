/*
 * Holds per-effect rows read straight from a FlatBuffers buffer: two cache counts, a
 * StructCommonResource, a model type, a float Sfx2dDeltaY and a duration. Sfx views one row,
 * SfxRefData is the root table with the row vector, and the Start, Add and End methods build that
 * layout. SfxTable registers before the first scene loads and waits for CLRefDataModule to call
 * Init, which indexes the rows by Id. ContainsKey lets a caller test for a row first, because
 * SfxsByKey logs an error on a miss and falls back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Sfx : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Sfx __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field n sits at vtable slot 4 + 2n, so Duration, field 6, is at 16. A zero from __offset
    /// means the field is absent and its default is returned.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int MaxCacheCount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int MinCacheCount { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// SfxIndex is a struct stored inline in the row, so its position is the field slot itself (o +
    /// bb_pos) with no indirection. An absent field returns null, so check HasValue before reading
    /// Value.
    /// </summary>
    public StructCommonResource? SfxIndex { get { int o = __p.__offset(10); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    /// <summary>
    /// Read as a signed byte and cast to the enum; when the field is absent the result is MODEL_3D.
    /// </summary>
    public EnumHeroModelType SfxType { get { int o = __p.__offset(12); return o != 0 ? (EnumHeroModelType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumHeroModelType.MODEL_3D; } }
    public float Sfx2dDeltaY { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int Duration { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// A row is built here with StartSfx, the Add methods in any order, and then EndSfx.
    /// </summary>
    public static void StartSfx(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddMaxCacheCount(FlatBufferBuilder builder, int maxCacheCount) { builder.AddInt(1, maxCacheCount, 0); }
    public static void AddMinCacheCount(FlatBufferBuilder builder, int minCacheCount) { builder.AddInt(2, minCacheCount, 0); }
    /// <summary>
    /// AddStruct requires the struct to be the last thing written, so create the
    /// StructCommonResource while the table is open and immediately before this call; otherwise the
    /// builder throws.
    /// </summary>
    public static void AddSfxIndex(FlatBufferBuilder builder, Offset<StructCommonResource> sfxIndexOffset) { builder.AddStruct(3, sfxIndexOffset.Value, 0); }
    /// <summary>
    /// A value whose sbyte is 0 equals the default and is not stored unless defaults are forced,
    /// and a missing field reads back as MODEL_3D.
    /// </summary>
    public static void AddSfxType(FlatBufferBuilder builder, EnumHeroModelType sfxType) { builder.AddSbyte(4, (sbyte)sfxType, 0); }
    public static void AddSfx2dDeltaY(FlatBufferBuilder builder, float sfx2dDeltaY) { builder.AddFloat(5, sfx2dDeltaY, 0.0f); }
    public static void AddDuration(FlatBufferBuilder builder, int duration) { builder.AddInt(6, duration, 0); }
    public static Offset<Sfx> EndSfx(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Sfx>(o);
    }
  };

  public struct SfxRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SfxRefData GetRootAsSfxRefData(ByteBuffer _bb) { return GetRootAsSfxRefData(_bb, new SfxRefData()); }
    public static SfxRefData GetRootAsSfxRefData(ByteBuffer _bb, SfxRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SfxRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Follows the 4-byte relative offset found at the vector start + j * 4 to reach row j.
    /// </summary>
    public Sfx? Sfxs(int j) { int o = __p.__offset(4); return o != 0 ? (Sfx?)(new Sfx()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SfxsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SfxRefData> CreateSfxRefData(FlatBufferBuilder builder,
        VectorOffset SfxsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SfxRefData.AddSfxs(builder, SfxsOffset);
      return SfxRefData.EndSfxRefData(builder);
    }

    public static void StartSfxRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSfxs(FlatBufferBuilder builder, VectorOffset SfxsOffset) { builder.AddOffset(0, SfxsOffset.Value, 0); }
    /// <summary>
    /// Works in reverse because the builder writes toward the front of its buffer, so readers see
    /// data[0] first.
    /// </summary>
    public static VectorOffset CreateSfxsVector(FlatBufferBuilder builder, Offset<Sfx>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSfxsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SfxRefData> EndSfxRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SfxRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsSfxRefData reads at the buffer's Position.
    /// </summary>
    public static void FinishSfxRefDataBuffer(FlatBufferBuilder builder, Offset<SfxRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Sfx.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SfxTable : IRefData
  {
    static string dataFile = "Sfx.bytes";
    /// <summary>
    /// A null ByteBuffer here means LoadData has not succeeded, and all lookups test for it.
    /// </summary>
    static SfxRefData _m_RefData;
    static Sfx _m_FakeData;
    /// <summary>
    /// Maps Id to a row view; the views share the buffer held by _m_RefData.
    /// </summary>
    static Dictionary<int, Sfx> _DataDic = new Dictionary<int, Sfx>();
    static SfxTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// On a miss this returns row 0 or an empty row, whose Id differs from _key; when a miss is
    /// expected, call ContainsKey first to avoid the error log.
    /// </summary>
    public static Sfx SfxsByKey(int _key)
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
          return _m_RefData.SfxsLength;

        return 0;
      }
    }

    public static Sfx Sfxs(int _index)
    {
      // An _index equal to or above SfxsLength skips straight to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SfxsLength)
      {
        Sfx? _struct = _m_RefData.Sfxs(_index);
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
    static Sfx FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Both "never loaded" and "loaded a file with no rows" give an empty row; only the row-0
      // result is kept in _m_FakeData.
      if (_m_RefData.ByteBuffer == null || _m_RefData.SfxsLength == 0)
        return CLRefDataModule.EmptyRow<Sfx>();
      _m_FakeData = _m_RefData.Sfxs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this at startup before the first scene loads, so CLRefDataModule knows about
    /// this table before it runs Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SfxTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = SfxRefData.GetRootAsSfxRefData(new ByteBuffer(_data));
        // Count is read after the root is set, so it reflects the new buffer. If
        // GetFlatBuffersData returned null, this code is skipped and the dictionary stays empty.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          Sfx _doc = Sfxs(i);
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
