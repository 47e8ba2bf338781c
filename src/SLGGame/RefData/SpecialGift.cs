/*
 * Reads SpecialGift.bytes, a FlatBuffers buffer of gift rows that each pair item ids with item
 * counts, and indexes the rows by Id. SpecialGiftRefData locates the root and yields rows,
 * SpecialGift reads them in place, and SpecialGiftTable keeps the static loaded state.
 * Registration happens before the first scene; the rows are read only when CLRefDataModule calls
 * Init. ContainsKey lets callers test a key without the error log that the other lookups write on
 * a miss.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct SpecialGift : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SpecialGift __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Returns 0 when Id was left out, which the builder does for a value of 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>礼包内的道具 id，与 Itemnum 按下标一一对应</summary>
    public int Itemid(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    /// <summary>
    /// Counted separately from ItemnumLength; each length is 0 when its vector was not written.
    /// </summary>
    public int ItemidLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Reads at vector start + j * 4, with j unchecked.
    /// </summary>
    public int Itemnum(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ItemnumLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Both vectors must be built first with CreateItemidVector and CreateItemnumVector, then
    /// passed in here.
    /// </summary>
    public static Offset<SpecialGift> CreateSpecialGift(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset itemidOffset = default(VectorOffset),
        VectorOffset itemnumOffset = default(VectorOffset)) {
      builder.StartTable(3);
      // The offsets and the int Id are all four bytes, so this order adds no padding; slots, not
      // order, decide where each field is read from.
      SpecialGift.AddItemnum(builder, itemnumOffset);
      SpecialGift.AddItemid(builder, itemidOffset);
      SpecialGift.AddId(builder, id);
      return SpecialGift.EndSpecialGift(builder);
    }

    public static void StartSpecialGift(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddItemid(FlatBufferBuilder builder, VectorOffset itemidOffset) { builder.AddOffset(1, itemidOffset.Value, 0); }
    /// <summary>
    /// Ints go in last first because the builder fills from the back; data {101, 102} is added as
    /// 102, 101, and Itemid(0) then reads 101.
    /// </summary>
    public static VectorOffset CreateItemidVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void AddItemnum(FlatBufferBuilder builder, VectorOffset itemnumOffset) { builder.AddOffset(2, itemnumOffset.Value, 0); }
    public static VectorOffset CreateItemnumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static Offset<SpecialGift> EndSpecialGift(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SpecialGift>(o);
    }
  };

  /// <summary>
  /// Root table: slot 0 holds the vector of offsets to every gift row.
  /// </summary>
  public struct SpecialGiftRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SpecialGiftRefData GetRootAsSpecialGiftRefData(ByteBuffer _bb) { return GetRootAsSpecialGiftRefData(_bb, new SpecialGiftRefData()); }
    /// <summary>
    /// The root position is the int stored at Position plus Position itself.
    /// </summary>
    public static SpecialGiftRefData GetRootAsSpecialGiftRefData(ByteBuffer _bb, SpecialGiftRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SpecialGiftRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Resolves entry j's relative offset with __indirect; the result is null only if the rows
    /// vector is absent.
    /// </summary>
    public SpecialGift? SpecialGifts(int j) { int o = __p.__offset(4); return o != 0 ? (SpecialGift?)(new SpecialGift()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SpecialGiftsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SpecialGiftRefData> CreateSpecialGiftRefData(FlatBufferBuilder builder,
        VectorOffset SpecialGiftsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SpecialGiftRefData.AddSpecialGifts(builder, SpecialGiftsOffset);
      return SpecialGiftRefData.EndSpecialGiftRefData(builder);
    }

    public static void StartSpecialGiftRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSpecialGifts(FlatBufferBuilder builder, VectorOffset SpecialGiftsOffset) { builder.AddOffset(0, SpecialGiftsOffset.Value, 0); }
    public static VectorOffset CreateSpecialGiftsVector(FlatBufferBuilder builder, Offset<SpecialGift>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSpecialGiftsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SpecialGiftRefData> EndSpecialGiftRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SpecialGiftRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsSpecialGiftRefData reads.
    /// </summary>
    public static void FinishSpecialGiftRefDataBuffer(FlatBufferBuilder builder, Offset<SpecialGiftRefData> offset) { builder.Finish(offset.Value); }
  };

}

namespace SLGGame
{
  using SLGGame.RefData;

  /// <summary>
  /// Static lookup over SpecialGift.bytes (in SLGGame, where GUIWndSpecialGiftPreview looks for it). The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SpecialGiftTable : IRefData
  {
    /// <summary>
    /// Passed to CLRefDataModule.GetFlatBuffersData; a null result leaves every lookup on the
    /// fallback path.
    /// </summary>
    static string dataFile = "SpecialGift.bytes";
    /// <summary>
    /// A null ByteBuffer means the table is not loaded.
    /// </summary>
    static SpecialGiftRefData _m_RefData;
    static SpecialGift _m_FakeData;
    /// <summary>
    /// Id to row after LoadData; for a duplicate Id the first row is kept.
    /// </summary>
    static Dictionary<int, SpecialGift> _DataDic = new Dictionary<int, SpecialGift>();
    static SpecialGiftTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Unlike ContainsKey, a miss here logs an error. It returns row 0 when loaded rows exist, and
    /// an empty row otherwise.
    /// </summary>
    public static SpecialGift SpecialGiftsByKey(int _key)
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
          return _m_RefData.SpecialGiftsLength;

        return 0;
      }
    }

    /// <summary>
    /// Looks up by position in file order; an index at or past the length logs an error and returns
    /// FakeData.
    /// </summary>
    public static SpecialGift SpecialGifts(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SpecialGiftsLength)
      {
        SpecialGift? _struct = _m_RefData.SpecialGifts(_index);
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
    static SpecialGift FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so once rows load, the next call caches row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.SpecialGiftsLength == 0)
        return CLRefDataModule.EmptyRow<SpecialGift>();
      _m_FakeData = _m_RefData.SpecialGifts(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs before the first scene; reading the file waits for Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SpecialGiftTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Must come before Count, which reads this field.
        _m_RefData = SpecialGiftRefData.GetRootAsSpecialGiftRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          SpecialGift _doc = SpecialGifts(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // _DataDic is never cleared, so a second Init logs each Id as a duplicate and keeps the
          // first load's rows.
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
