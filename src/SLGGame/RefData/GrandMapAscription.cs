/*
 * Reads GrandMapAscription rows from a FlatBuffers data file and builds such files. Each row holds
 * an Id, a CountyId and three floats named BValue, GValue and RValue. GrandMapAscriptionTable
 * registers itself with CLRefDataModule before the first scene loads, and the module's later Init
 * call runs LoadData, which roots GrandMapAscriptionRefData over the file bytes. Rows are read
 * only by position, never by key, and every getter reads straight from the one shared ByteBuffer.
 * Until that load succeeds, Count is 0 and every lookup logs an error and falls back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapAscription : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapAscription __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its slot, which is 4 + 2 × field index, so Id is slot 4 and
    /// RValue slot 12. A 0 means the field was never written, and the getter returns the default 0
    /// without touching the buffer.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float BValue { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int CountyId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float GValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float RValue { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    public static Offset<GrandMapAscription> CreateGrandMapAscription(FlatBufferBuilder builder,
        int id = 0,
        float bValue = 0.0f,
        int countyId = 0,
        float gValue = 0.0f,
        float rValue = 0.0f) {
      // Fields are added from the last slot to the first, and all five are 4 bytes wide, so the
      // order causes no padding. Unless ForceDefaults is set, AddInt and AddFloat skip a value
      // equal to its default, and the getters return that same default, so writing 0 and omitting
      // the field read back alike.
      builder.StartTable(5);
      GrandMapAscription.AddRValue(builder, rValue);
      GrandMapAscription.AddGValue(builder, gValue);
      GrandMapAscription.AddCountyId(builder, countyId);
      GrandMapAscription.AddBValue(builder, bValue);
      GrandMapAscription.AddId(builder, id);
      return GrandMapAscription.EndGrandMapAscription(builder);
    }

    public static void StartGrandMapAscription(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBValue(FlatBufferBuilder builder, float bValue) { builder.AddFloat(1, bValue, 0.0f); }
    public static void AddCountyId(FlatBufferBuilder builder, int countyId) { builder.AddInt(2, countyId, 0); }
    public static void AddGValue(FlatBufferBuilder builder, float gValue) { builder.AddFloat(3, gValue, 0.0f); }
    public static void AddRValue(FlatBufferBuilder builder, float rValue) { builder.AddFloat(4, rValue, 0.0f); }
    public static Offset<GrandMapAscription> EndGrandMapAscription(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapAscription>(o);
    }
  };

  public struct GrandMapAscriptionRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapAscriptionRefData GetRootAsGrandMapAscriptionRefData(ByteBuffer _bb) { return GetRootAsGrandMapAscriptionRefData(_bb, new GrandMapAscriptionRefData()); }
    /// <summary>
    /// At Position the buffer starts with a 32-bit offset to the root table, and adding Position
    /// makes it absolute. For example, Position 0 holding 12 roots the table at byte 12.
    /// </summary>
    public static GrandMapAscriptionRefData GetRootAsGrandMapAscriptionRefData(ByteBuffer _bb, GrandMapAscriptionRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapAscriptionRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds one 4-byte offset per row, so element j sits at vector start + 4j, and
    /// __indirect follows that offset to the row's table. The result is null only when the vector
    /// field is absent, and j must stay below GrandMapAscriptionsLength.
    /// </summary>
    public GrandMapAscription? GrandMapAscriptions(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapAscription?)(new GrandMapAscription()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapAscriptionsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapAscriptionRefData> CreateGrandMapAscriptionRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapAscriptionsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapAscriptionRefData.AddGrandMapAscriptions(builder, GrandMapAscriptionsOffset);
      return GrandMapAscriptionRefData.EndGrandMapAscriptionRefData(builder);
    }

    public static void StartGrandMapAscriptionRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapAscriptions(FlatBufferBuilder builder, VectorOffset GrandMapAscriptionsOffset) { builder.AddOffset(0, GrandMapAscriptionsOffset.Value, 0); }
    /// <summary>
    /// The builder writes from back to front, so elements are pushed last to first and come out in
    /// array order. Every row table must be finished before this call, since only its offset is
    /// stored.
    /// </summary>
    public static VectorOffset CreateGrandMapAscriptionsVector(FlatBufferBuilder builder, Offset<GrandMapAscription>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapAscriptionsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapAscriptionRefData> EndGrandMapAscriptionRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapAscriptionRefData>(o);
    }
    public static void FinishGrandMapAscriptionRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapAscriptionRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapAscription.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapAscriptionTable : IRefData
  {
    static string dataFile = "GrandMapAscription.bytes";
    /// <summary>
    /// Stays at its default until LoadData finds the file, and its null ByteBuffer is the "not
    /// loaded" marker that every static member checks.
    /// </summary>
    static GrandMapAscriptionRefData _m_RefData;
    static GrandMapAscription _m_FakeData;
    static GrandMapAscriptionTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.GrandMapAscriptionsLength;

        return 0;
      }
    }

    public static GrandMapAscription GrandMapAscriptions(int _index)
    {
      // An unloaded table and an index at or past the row count both fall through to the error log
      // and FakeData. For example, _index 7 fails when there are 7 rows.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapAscriptionsLength)
      {
        GrandMapAscription? _struct = _m_RefData.GrandMapAscriptions(_index);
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
    static GrandMapAscription FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapAscriptionsLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapAscription>();
      // Row 0 is cached only once rows exist, so a call made before Init does not pin the empty
      // row. .Value cannot throw here, because the length check above proved the vector is
      // present.
      _m_FakeData = _m_RefData.GrandMapAscriptions(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads. It only registers the table and reads no data;
    /// the file is read later, when CLRefDataModule calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GrandMapAscriptionTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null from GetFlatBuffersData leaves _m_RefData unloaded, so lookups keep logging errors
      // and returning FakeData.
      if (_data != null)
      {
        _m_RefData = GrandMapAscriptionRefData.GetRootAsGrandMapAscriptionRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
