/*
 * Reads the GrandMapTitle rows from a FlatBuffers data file and serves them by position only.
 * Register gives a GrandMapTitleTable to CLRefDataModule, and Init runs LoadData. LoadData just
 * points _m_RefData at the root table, so no id index exists, and each GrandMapTitles(i) call
 * decodes the row on demand. A GrandMapTitle row reads its id, flag, name key, type and two
 * vectors of 8-byte structs directly from that buffer. Out-of-range indexes and calls made before
 * loading log an error and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapTitle : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapTitle __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icon and TitleBuffIdList are inline struct vectors: element j lies j * 8 bytes past the
    /// vector start, with no indirection. The index is not checked, so read the matching Length
    /// first.
    /// </summary>
    public StructCommonResource? Icon(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Any nonzero byte reads as true; an absent slot reads as false.
    /// </summary>
    public bool IsBuff { get { int o = __p.__offset(8); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    /// <summary>
    /// A new string is decoded from the buffer on each call, and the result is null when the row
    /// has no name key.
    /// </summary>
    public string NameKey { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public StructSciencePlus? TitleBuffIdList(int j) { int o = __p.__offset(12); return o != 0 ? (StructSciencePlus?)(new StructSciencePlus()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int TitleBuffIdListLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Stored as one signed byte and cast to the enum; an absent slot reads as Personal.
    /// </summary>
    public EnumGrandMapTitleType Type { get { int o = __p.__offset(14); return o != 0 ? (EnumGrandMapTitleType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumGrandMapTitleType.Personal; } }

    public static Offset<GrandMapTitle> CreateGrandMapTitle(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset iconOffset = default(VectorOffset),
        bool isBuff = false,
        StringOffset nameKeyOffset = default(StringOffset),
        VectorOffset titleBuffIdListOffset = default(VectorOffset),
        EnumGrandMapTitleType type = EnumGrandMapTitleType.Personal) {
      // The three offsets and the int are 4 bytes wide and go first; the one-byte Type and IsBuff
      // follow so the builder pads less. Vectors and the string must be built before StartTable,
      // since no other object may be written while the table is open.
      builder.StartTable(6);
      GrandMapTitle.AddTitleBuffIdList(builder, titleBuffIdListOffset);
      GrandMapTitle.AddNameKey(builder, nameKeyOffset);
      GrandMapTitle.AddIcon(builder, iconOffset);
      GrandMapTitle.AddId(builder, id);
      GrandMapTitle.AddType(builder, type);
      GrandMapTitle.AddIsBuff(builder, isBuff);
      return GrandMapTitle.EndGrandMapTitle(builder);
    }

    public static void StartGrandMapTitle(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(1, iconOffset.Value, 0); }
    /// <summary>
    /// Opens an 8-byte, 4-aligned struct vector. The caller writes elements last-first and closes
    /// it with builder.EndVector before the row table is started; StartTitleBuffIdListVector works
    /// the same way.
    /// </summary>
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddIsBuff(FlatBufferBuilder builder, bool isBuff) { builder.AddBool(2, isBuff, false); }
    public static void AddNameKey(FlatBufferBuilder builder, StringOffset nameKeyOffset) { builder.AddOffset(3, nameKeyOffset.Value, 0); }
    public static void AddTitleBuffIdList(FlatBufferBuilder builder, VectorOffset titleBuffIdListOffset) { builder.AddOffset(4, titleBuffIdListOffset.Value, 0); }
    public static void StartTitleBuffIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    /// <summary>
    /// Slot 5 is the last of the six slots reserved by StartTable(6).
    /// </summary>
    public static void AddType(FlatBufferBuilder builder, EnumGrandMapTitleType type) { builder.AddSbyte(5, (sbyte)type, 0); }
    public static Offset<GrandMapTitle> EndGrandMapTitle(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapTitle>(o);
    }
  };

  public struct GrandMapTitleRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapTitleRefData GetRootAsGrandMapTitleRefData(ByteBuffer _bb) { return GetRootAsGrandMapTitleRefData(_bb, new GrandMapTitleRefData()); }
    /// <summary>
    /// Adds Position to the leading offset to find the root table. For example, Position 4 and a
    /// stored 20 give byte 24.
    /// </summary>
    public static GrandMapTitleRefData GetRootAsGrandMapTitleRefData(ByteBuffer _bb, GrandMapTitleRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapTitleRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector entry is a 4-byte offset, so element j is read at j * 4 and followed by
    /// __indirect to its row.
    /// </summary>
    public GrandMapTitle? GrandMapTitles(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapTitle?)(new GrandMapTitle()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapTitlesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapTitleRefData> CreateGrandMapTitleRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapTitlesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapTitleRefData.AddGrandMapTitles(builder, GrandMapTitlesOffset);
      return GrandMapTitleRefData.EndGrandMapTitleRefData(builder);
    }

    public static void StartGrandMapTitleRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapTitles(FlatBufferBuilder builder, VectorOffset GrandMapTitlesOffset) { builder.AddOffset(0, GrandMapTitlesOffset.Value, 0); }
    /// <summary>
    /// The builder writes backwards, so adding data from the last element to the first leaves
    /// data[0] at index 0 for readers.
    /// </summary>
    public static VectorOffset CreateGrandMapTitlesVector(FlatBufferBuilder builder, Offset<GrandMapTitle>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapTitlesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapTitleRefData> EndGrandMapTitleRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapTitleRefData>(o);
    }
    public static void FinishGrandMapTitleRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapTitleRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapTitle.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapTitleTable : IRefData
  {
    static string dataFile = "GrandMapTitle.bytes";
    static GrandMapTitleRefData _m_RefData;
    static GrandMapTitle _m_FakeData;
    static GrandMapTitleTable _m_instace;

    /// <summary>
    /// The row count is the only size this table offers, because no dictionary is built. It stays 0
    /// until LoadData assigns a buffer.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.GrandMapTitlesLength;

        return 0;
      }
    }

    /// <summary>
    /// A fresh view is made from the buffer on every call, with no cache. Indexes 0 to Count - 1
    /// return real rows; larger ones log an error and return the fallback.
    /// </summary>
    public static GrandMapTitle GrandMapTitles(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapTitlesLength)
      {
        GrandMapTitle? _struct = _m_RefData.GrandMapTitles(_index);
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
    static GrandMapTitle FakeData()
    {
      // After the first miss with data loaded, row 0 is cached and reused; before loading, the
      // empty row is returned each time and not stored.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapTitlesLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapTitle>();
      _m_FakeData = _m_RefData.GrandMapTitles(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls this once before the first scene loads; CLRefDataModule receives the instance,
      // and _m_instace keeps it.
      _m_instace = new GrandMapTitleTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // No row is visited here, so a malformed row is noticed only when it is read through
        // GrandMapTitles.
        _m_RefData = GrandMapTitleRefData.GetRootAsGrandMapTitleRefData(new ByteBuffer(_data));
      }
    }

    /// <summary>
    /// The only load path for this table; when no bytes come back, _m_RefData keeps a null buffer
    /// and every read falls back.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
