/*
 * Loads the GrandMapSurface rows from a FlatBuffers data file and serves them by id or by
 * position. Register hands a GrandMapSurfaceTable to CLRefDataModule, and its Init runs LoadData.
 * LoadData points _m_RefData at the root table and indexes every row into _DataDic by Id. Each row
 * is a GrandMapSurface view whose getters decode fields from the shared buffer on every call,
 * including its name string and its vector of 8-byte StructCommonResource entries. A lookup that
 * misses, or runs before loading, logs an error and returns the FakeData fallback.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapSurface : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapSurface __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A bool takes one byte: any nonzero byte reads as true, and an absent field reads as false.
    /// </summary>
    public bool IsPlace { get { int o = __p.__offset(6); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public EnumMapElement MapElement { get { int o = __p.__offset(8); return o != 0 ? (EnumMapElement)__p.bb.GetSbyte(o + __p.bb_pos) : EnumMapElement.None; } }
    /// <summary>
    /// __string decodes the stored UTF-8 bytes into a new string on every call, so repeated reads
    /// allocate. An absent name gives null, not an empty string.
    /// </summary>
    public string Name { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Struct elements are stored inline rather than behind offsets, 8 bytes each, so element j
    /// starts at j * 8 and needs no __indirect. j is not checked here, so pair it with
    /// SpriteNameLength.
    /// </summary>
    public StructCommonResource? SpriteName(int j) { int o = __p.__offset(12); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int SpriteNameLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapSurface> CreateGrandMapSurface(FlatBufferBuilder builder,
        int id = 0,
        bool isPlace = false,
        EnumMapElement mapElement = EnumMapElement.None,
        StringOffset nameOffset = default(StringOffset),
        VectorOffset spriteNameOffset = default(VectorOffset)) {
      // Offsets and the int go in before the one-byte MapElement and IsPlace to keep padding
      // small. The name string and sprite vector must already be built, because FlatBuffers allows
      // no other object to be written while a table is open.
      builder.StartTable(5);
      GrandMapSurface.AddSpriteName(builder, spriteNameOffset);
      GrandMapSurface.AddName(builder, nameOffset);
      GrandMapSurface.AddId(builder, id);
      GrandMapSurface.AddMapElement(builder, mapElement);
      GrandMapSurface.AddIsPlace(builder, isPlace);
      return GrandMapSurface.EndGrandMapSurface(builder);
    }

    public static void StartGrandMapSurface(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddIsPlace(FlatBufferBuilder builder, bool isPlace) { builder.AddBool(1, isPlace, false); }
    public static void AddMapElement(FlatBufferBuilder builder, EnumMapElement mapElement) { builder.AddSbyte(2, (sbyte)mapElement, 0); }
    /// <summary>
    /// A zero offset equals the default and is skipped, which is how default(StringOffset) leaves
    /// Name absent and the getter returns null.
    /// </summary>
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(3, nameOffset.Value, 0); }
    public static void AddSpriteName(FlatBufferBuilder builder, VectorOffset spriteNameOffset) { builder.AddOffset(4, spriteNameOffset.Value, 0); }
    /// <summary>
    /// This only opens the vector: 8-byte elements aligned to 4. The caller writes each element
    /// last-first, then calls builder.EndVector and passes the result to AddSpriteName before the
    /// table starts.
    /// </summary>
    public static void StartSpriteNameVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<GrandMapSurface> EndGrandMapSurface(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapSurface>(o);
    }
  };

  public struct GrandMapSurfaceRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapSurfaceRefData GetRootAsGrandMapSurfaceRefData(ByteBuffer _bb) { return GetRootAsGrandMapSurfaceRefData(_bb, new GrandMapSurfaceRefData()); }
    /// <summary>
    /// The leading offset plus Position locates the root table, exactly as for the other row types.
    /// </summary>
    public static GrandMapSurfaceRefData GetRootAsGrandMapSurfaceRefData(ByteBuffer _bb, GrandMapSurfaceRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapSurfaceRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Follows the 4-byte offset stored at slot j to reach the row table; j is not range-checked
    /// here.
    /// </summary>
    public GrandMapSurface? GrandMapSurfaces(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapSurface?)(new GrandMapSurface()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapSurfacesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapSurfaceRefData> CreateGrandMapSurfaceRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapSurfacesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapSurfaceRefData.AddGrandMapSurfaces(builder, GrandMapSurfacesOffset);
      return GrandMapSurfaceRefData.EndGrandMapSurfaceRefData(builder);
    }

    public static void StartGrandMapSurfaceRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapSurfaces(FlatBufferBuilder builder, VectorOffset GrandMapSurfacesOffset) { builder.AddOffset(0, GrandMapSurfacesOffset.Value, 0); }
    /// <summary>
    /// Offsets are added in reverse because the builder grows backwards; index 0 of data becomes
    /// index 0 when read.
    /// </summary>
    public static VectorOffset CreateGrandMapSurfacesVector(FlatBufferBuilder builder, Offset<GrandMapSurface>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapSurfacesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapSurfaceRefData> EndGrandMapSurfaceRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapSurfaceRefData>(o);
    }
    public static void FinishGrandMapSurfaceRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapSurfaceRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapSurface.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapSurfaceTable : IRefData
  {
    static string dataFile = "GrandMapSurface.bytes";
    static GrandMapSurfaceRefData _m_RefData;
    static GrandMapSurface _m_FakeData;
    static Dictionary<int, GrandMapSurface> _DataDic = new Dictionary<int, GrandMapSurface>();
    static GrandMapSurfaceTable _m_instace;

    public static GrandMapSurface GrandMapSurfacesByKey(int _key)
    {
      // A found key returns the view stored at load time, which keeps reading from the buffer
      // loaded then.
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
          return _m_RefData.GrandMapSurfacesLength;

        return 0;
      }
    }

    public static GrandMapSurface GrandMapSurfaces(int _index)
    {
      // An index at or past GrandMapSurfacesLength, or any index before loading, logs an error and
      // gets the fallback row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapSurfacesLength)
      {
        GrandMapSurface? _struct = _m_RefData.GrandMapSurfaces(_index);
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
    static GrandMapSurface FakeData()
    {
      // Row 0 is read once and kept in _m_FakeData, so later misses return the same row without
      // touching the vector.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapSurfacesLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapSurface>();
      _m_FakeData = _m_RefData.GrandMapSurfaces(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Called by Unity before the first scene loads; the instance is kept in _m_instace after it
      // is passed on.
      _m_instace = new GrandMapSurfaceTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData must be set before Count is read, since Count returns 0 while the buffer is
        // null.
        _m_RefData = GrandMapSurfaceRefData.GetRootAsGrandMapSurfaceRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          GrandMapSurface _doc = GrandMapSurfaces(i);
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
    /// When GetFlatBuffersData returns null, the table stays empty and every lookup falls back.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
