/*
 * Stores hero-card rows in a FlatBuffers binary and serves them through a static lookup. Each
 * HeroCard row table holds two ints, Id and ActorId. HeroCardRefData is the root and holds the
 * vector of offsets to those rows. HeroCardTable registers before the first scene loads, parses
 * HeroCard.bytes when Init runs, and keeps an Id dictionary for key lookups beside index access.
 * Any miss logs an error and returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroCard : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroCard __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 holds field 0 and slot 6 holds field 1. A field left unwritten reads as 0, which is
    /// the same as a stored 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<HeroCard> CreateHeroCard(FlatBufferBuilder builder,
        int id = 0,
        int actorId = 0) {
      // StartTable(2) opens room for the two fields. ActorId is added first, and fields equal to
      // their default 0 are left out of the row.
      builder.StartTable(2);
      HeroCard.AddActorId(builder, actorId);
      HeroCard.AddId(builder, id);
      return HeroCard.EndHeroCard(builder);
    }

    public static void StartHeroCard(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActorId(FlatBufferBuilder builder, int actorId) { builder.AddInt(1, actorId, 0); }
    public static Offset<HeroCard> EndHeroCard(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroCard>(o);
    }
  };

  public struct HeroCardRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroCardRefData GetRootAsHeroCardRefData(ByteBuffer _bb) { return GetRootAsHeroCardRefData(_bb, new HeroCardRefData()); }
    /// <summary>
    /// The root offset is read at the buffer's current position and added to it. For example, with
    /// Position 0 and a stored 8, the root table starts at byte 8.
    /// </summary>
    public static HeroCardRefData GetRootAsHeroCardRefData(ByteBuffer _bb, HeroCardRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroCardRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j is found through the 4-byte offset at the vector start plus j*4. The result is null
    /// when the root has no vector field.
    /// </summary>
    public HeroCard? HeroCards(int j) { int o = __p.__offset(4); return o != 0 ? (HeroCard?)(new HeroCard()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroCardsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroCardRefData> CreateHeroCardRefData(FlatBufferBuilder builder,
        VectorOffset HeroCardsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroCardRefData.AddHeroCards(builder, HeroCardsOffset);
      return HeroCardRefData.EndHeroCardRefData(builder);
    }

    public static void StartHeroCardRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroCards(FlatBufferBuilder builder, VectorOffset HeroCardsOffset) { builder.AddOffset(0, HeroCardsOffset.Value, 0); }
    /// <summary>
    /// Adding from the last element down keeps data[0] first, because the builder fills its buffer
    /// from the end.
    /// </summary>
    public static VectorOffset CreateHeroCardsVector(FlatBufferBuilder builder, Offset<HeroCard>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroCardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroCardRefData> EndHeroCardRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroCardRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset that GetRootAsHeroCardRefData reads at the start of the
    /// buffer.
    /// </summary>
    public static void FinishHeroCardRefDataBuffer(FlatBufferBuilder builder, Offset<HeroCardRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroCard.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroCardTable : IRefData
  {
    static string dataFile = "HeroCard.bytes";
    static HeroCardRefData _m_RefData;
    static HeroCard _m_FakeData;
    /// <summary>
    /// Keyed by Id and filled only during LoadData.
    /// </summary>
    static Dictionary<int, HeroCard> _DataDic = new Dictionary<int, HeroCard>();
    static HeroCardTable _m_instace;

    public static HeroCard HeroCardsByKey(int _key)
    {
      // Returns the stored copy of the row. The key is looked up twice, once to test and once to
      // fetch.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // While nothing is loaded the count is 0, which keeps LoadData's loop and index callers
        // from reading.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.HeroCardsLength;

        return 0;
      }
    }

    public static HeroCard HeroCards(int _index)
    {
      // An index at or past HeroCardsLength falls through to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroCardsLength)
      {
        HeroCard? _struct = _m_RefData.HeroCards(_index);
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
    static HeroCard FakeData()
    {
      // Row 0 is cached on first use and only once a non-empty file is loaded.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroCardsLength == 0)
        return CLRefDataModule.EmptyRow<HeroCard>();
      // HeroCardsLength was just checked to be above 0, so the vector exists and .Value is not
      // null.
      _m_FakeData = _m_RefData.HeroCards(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Runs before the first scene loads, so CLRefDataModule can call Init later.
      _m_instace = new HeroCardTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root view is stored first because Count and HeroCards both test
        // _m_RefData.ByteBuffer.
        _m_RefData = HeroCardRefData.GetRootAsHeroCardRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          HeroCard _doc = HeroCards(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A repeated Id is logged as ordinary output and the row is skipped, so loading
            // continues.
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
