/*
 * Reads guild gift rows, each an Id and an Exp, from a FlatBuffers file and serves them by Id or
 * by position. GuildGift and GuildGiftRefData are views that read straight from one shared
 * ByteBuffer, and their static builder methods write the same layout. GuildGiftTable registers
 * itself with CLRefDataModule before the first scene loads. When that module calls Init, LoadData
 * roots the buffer and indexes every row view by Id. Lookups made before loading, or for a missing
 * key or index, log an error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A row view whose __p holds the table's position in the buffer, so each getter reads the bytes
  /// in place and copying the struct never copies row data.
  /// </summary>
  public struct GuildGift : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildGift __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable offset 4 is field slot 0 and offset 6 is slot 1 (4 + 2 × slot). __offset gives 0 when
    /// the row omits the field, so an omitted field reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Exp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<GuildGift> CreateGuildGift(FlatBufferBuilder builder,
        int id = 0,
        int exp = 0) {
      builder.StartTable(2);
      GuildGift.AddExp(builder, exp);
      GuildGift.AddId(builder, id);
      return GuildGift.EndGuildGift(builder);
    }

    public static void StartGuildGift(FlatBufferBuilder builder) { builder.StartTable(2); }
    /// <summary>
    /// A value equal to the default 0 is not written to the buffer, and the reader turns its
    /// absence back into 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddExp(FlatBufferBuilder builder, int exp) { builder.AddInt(1, exp, 0); }
    public static Offset<GuildGift> EndGuildGift(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildGift>(o);
    }
  };

  public struct GuildGiftRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    /// <summary>
    /// Reads the 32-bit offset stored at the buffer's current position and adds that position to
    /// reach the root table.
    /// </summary>
    public static GuildGiftRefData GetRootAsGuildGiftRefData(ByteBuffer _bb) { return GetRootAsGuildGiftRefData(_bb, new GuildGiftRefData()); }
    public static GuildGiftRefData GetRootAsGuildGiftRefData(ByteBuffer _bb, GuildGiftRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildGiftRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j's offset sits at the vector start plus j × 4, so j = 3 is 12 bytes in, and __indirect
    /// follows it to the row table. The result is null only when the file has no vector, so callers
    /// keep j below GuildGiftsLength, as GuildGiftTable.GuildGifts does.
    /// </summary>
    public GuildGift? GuildGifts(int j) { int o = __p.__offset(4); return o != 0 ? (GuildGift?)(new GuildGift()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GuildGiftsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildGiftRefData> CreateGuildGiftRefData(FlatBufferBuilder builder,
        VectorOffset GuildGiftsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildGiftRefData.AddGuildGifts(builder, GuildGiftsOffset);
      return GuildGiftRefData.EndGuildGiftRefData(builder);
    }

    public static void StartGuildGiftRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildGifts(FlatBufferBuilder builder, VectorOffset GuildGiftsOffset) { builder.AddOffset(0, GuildGiftsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so adding elements from last to first leaves data[0] as
    /// element 0. Each offset must come from an ended GuildGift, and the vector must be built
    /// before StartGuildGiftRefData opens the root table.
    /// </summary>
    public static VectorOffset CreateGuildGiftsVector(FlatBufferBuilder builder, Offset<GuildGift>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildGiftsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildGiftRefData> EndGuildGiftRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildGiftRefData>(o);
    }
    public static void FinishGuildGiftRefDataBuffer(FlatBufferBuilder builder, Offset<GuildGiftRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildGift.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildGiftTable : IRefData
  {
    static string dataFile = "GuildGift.bytes";
    static GuildGiftRefData _m_RefData;
    static GuildGift _m_FakeData;
    /// <summary>
    /// Keyed by Id. Only LoadData fills it, and ContainsKey and GuildGiftsByKey read it.
    /// </summary>
    static Dictionary<int, GuildGift> _DataDic = new Dictionary<int, GuildGift>();
    static GuildGiftTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static GuildGift GuildGiftsByKey(int _key)
    {
      // The dictionary is only consulted once a buffer has been rooted.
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
          return _m_RefData.GuildGiftsLength;

        return 0;
      }
    }

    public static GuildGift GuildGifts(int _index)
    {
      // Reads from the buffer rather than the dictionary, so index order is file order and rows
      // with a repeated Id can still be reached here.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildGiftsLength)
      {
        GuildGift? _struct = _m_RefData.GuildGifts(_index);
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
    static GuildGift FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildGiftsLength == 0)
        return CLRefDataModule.EmptyRow<GuildGift>();
      // Row 0 is cached only when rows exist. The empty-row case is worked out again on each call,
      // so once a load succeeds the real row 0 is used.
      _m_FakeData = _m_RefData.GuildGifts(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so CLRefDataModule learns of the table
    /// without needing any scene object.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GuildGiftTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData must be set before Count is read, because Count reports 0 while the buffer is
        // null.
        _m_RefData = GuildGiftRefData.GetRootAsGuildGiftRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Because i stays below _count, this always reads a stored row and never takes the
          // fallback path.
          GuildGift _doc = GuildGifts(i);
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
