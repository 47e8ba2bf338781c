/*
 * Stores rows of an Id, two ints and two floats in a FlatBuffers file and serves them by position
 * only, since no Id index is built. TimePriceExchange reads one row, and TimePriceExchangeRefData
 * is the root table that holds the vector of row offsets. TimePriceExchangeTable is the static
 * front end. Before the first scene loads, Register hands an instance to CLRefDataModule, whose
 * Init calls LoadData to fetch the bytes and root them. Until that succeeds, every lookup logs an
 * error and returns a placeholder row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct TimePriceExchange : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TimePriceExchange __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vtable offset is 4 + 2 × slot, so the five getters read offsets 4 through 12. A field
    /// left out of the row reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AddUpValue { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int MaxValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float MinValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float Price { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    public static Offset<TimePriceExchange> CreateTimePriceExchange(FlatBufferBuilder builder,
        int id = 0,
        int addUpValue = 0,
        int maxValue = 0,
        float minValue = 0.0f,
        float price = 0.0f) {
      // All five fields are 4 bytes wide and are added from slot 4 back to slot 0. Each Add passes
      // the default value, so a field equal to that default may be left out of the row and still
      // reads back as 0.
      builder.StartTable(5);
      TimePriceExchange.AddPrice(builder, price);
      TimePriceExchange.AddMinValue(builder, minValue);
      TimePriceExchange.AddMaxValue(builder, maxValue);
      TimePriceExchange.AddAddUpValue(builder, addUpValue);
      TimePriceExchange.AddId(builder, id);
      return TimePriceExchange.EndTimePriceExchange(builder);
    }

    public static void StartTimePriceExchange(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAddUpValue(FlatBufferBuilder builder, int addUpValue) { builder.AddInt(1, addUpValue, 0); }
    public static void AddMaxValue(FlatBufferBuilder builder, int maxValue) { builder.AddInt(2, maxValue, 0); }
    public static void AddMinValue(FlatBufferBuilder builder, float minValue) { builder.AddFloat(3, minValue, 0.0f); }
    public static void AddPrice(FlatBufferBuilder builder, float price) { builder.AddFloat(4, price, 0.0f); }
    public static Offset<TimePriceExchange> EndTimePriceExchange(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TimePriceExchange>(o);
    }
  };

  public struct TimePriceExchangeRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static TimePriceExchangeRefData GetRootAsTimePriceExchangeRefData(ByteBuffer _bb) { return GetRootAsTimePriceExchangeRefData(_bb, new TimePriceExchangeRefData()); }
    /// <summary>
    /// Reads the 4-byte offset stored at the buffer's Position and adds Position to it to find the
    /// root table. The buffer must therefore begin with that offset, which Finish writes.
    /// </summary>
    public static TimePriceExchangeRefData GetRootAsTimePriceExchangeRefData(ByteBuffer _bb, TimePriceExchangeRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TimePriceExchangeRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public TimePriceExchange? TimePriceExchanges(int j) { int o = __p.__offset(4); return o != 0 ? (TimePriceExchange?)(new TimePriceExchange()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int TimePriceExchangesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<TimePriceExchangeRefData> CreateTimePriceExchangeRefData(FlatBufferBuilder builder,
        VectorOffset TimePriceExchangesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      TimePriceExchangeRefData.AddTimePriceExchanges(builder, TimePriceExchangesOffset);
      return TimePriceExchangeRefData.EndTimePriceExchangeRefData(builder);
    }

    public static void StartTimePriceExchangeRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddTimePriceExchanges(FlatBufferBuilder builder, VectorOffset TimePriceExchangesOffset) { builder.AddOffset(0, TimePriceExchangesOffset.Value, 0); }
    /// <summary>
    /// The builder fills the buffer from the back toward the front. Adding the offsets from last to
    /// first therefore leaves data[0] as vector element 0.
    /// </summary>
    public static VectorOffset CreateTimePriceExchangesVector(FlatBufferBuilder builder, Offset<TimePriceExchange>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartTimePriceExchangesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<TimePriceExchangeRefData> EndTimePriceExchangeRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TimePriceExchangeRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer. Call it last, after
    /// EndTimePriceExchangeRefData.
    /// </summary>
    public static void FinishTimePriceExchangeRefDataBuffer(FlatBufferBuilder builder, Offset<TimePriceExchangeRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over TimePriceExchange.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class TimePriceExchangeTable : IRefData
  {
    static string dataFile = "TimePriceExchange.bytes";
    /// <summary>
    /// A default struct, whose ByteBuffer stays null until LoadData roots a buffer. Every member
    /// below treats a null buffer as "not loaded".
    /// </summary>
    static TimePriceExchangeRefData _m_RefData;
    static TimePriceExchange _m_FakeData;
    static TimePriceExchangeTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.TimePriceExchangesLength;

        return 0;
      }
    }

    public static TimePriceExchange TimePriceExchanges(int _index)
    {
      // Any call before loading, or any index at or past the row count, logs the index and falls
      // through to FakeData. For example, with 3 rows loaded, index 3 returns row 0.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.TimePriceExchangesLength)
      {
        TimePriceExchange? _struct = _m_RefData.TimePriceExchanges(_index);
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
    static TimePriceExchange FakeData()
    {
      // Row 0 is cached only once a loaded buffer with rows exists. Calls made before that keep
      // getting a fresh empty row instead of fixing one in place.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.TimePriceExchangesLength == 0)
        return CLRefDataModule.EmptyRow<TimePriceExchange>();
      _m_FakeData = _m_RefData.TimePriceExchanges(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the instance is registered before scene
    /// code can ask for rows. The rows stay empty until the module calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new TimePriceExchangeTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData unloaded, so Count stays 0 and every lookup returns the
      // placeholder.
      if (_data != null)
      {
        _m_RefData = TimePriceExchangeRefData.GetRootAsTimePriceExchangeRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
