/*
 * Reads a table of city attack rows from a FlatBuffers file and serves them by position only.
 * AttackCity reads its Id, delay and two integer vectors in place from the shared ByteBuffer, and
 * AttackCityRefData is the root holding the vector of rows; both carry builder helpers for the
 * same layout. AttackCityTable keeps only the root and a cached fallback row in static fields,
 * with no Id index. Once CLRefDataModule calls Init and LoadData sets the root, AttackCitys(i)
 * reads row i on each call; before that, Count is 0 and every index logs an error and yields the
 * fallback.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AttackCity : IFlatbufferObject
  {
    /// <summary>
    /// Holds the buffer and this row's position; each property reads the buffer directly.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttackCity __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AttackDelay { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Plain int vector, so element j is at the vector body plus j * 4. A missing vector reads as 0
    /// for every j, and j is not checked against CastlePositionLength.
    /// </summary>
    public int CastlePosition(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int CastlePositionLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Field 3 at slot 10, read the same way as CastlePosition.
    /// </summary>
    public int SiegePosition(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SiegePositionLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Both int vectors must be ended before this opens the table. Fields are added from last index
    /// to first; the vtable keeps each slot, so the order does not change the values read back.
    /// </summary>
    public static Offset<AttackCity> CreateAttackCity(FlatBufferBuilder builder,
        int id = 0,
        int attackDelay = 0,
        VectorOffset castlePositionOffset = default(VectorOffset),
        VectorOffset siegePositionOffset = default(VectorOffset)) {
      // 4 is the field count, and it must match the largest index the Add methods use plus one.
      builder.StartTable(4);
      AttackCity.AddSiegePosition(builder, siegePositionOffset);
      AttackCity.AddCastlePosition(builder, castlePositionOffset);
      AttackCity.AddAttackDelay(builder, attackDelay);
      AttackCity.AddId(builder, id);
      return AttackCity.EndAttackCity(builder);
    }

    public static void StartAttackCity(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAttackDelay(FlatBufferBuilder builder, int attackDelay) { builder.AddInt(1, attackDelay, 0); }
    public static void AddCastlePosition(FlatBufferBuilder builder, VectorOffset castlePositionOffset) { builder.AddOffset(2, castlePositionOffset.Value, 0); }
    /// <summary>
    /// Ints are pushed last to first so that data[0] ends up as element 0, because the builder
    /// fills the buffer from its end.
    /// </summary>
    public static VectorOffset CreateCastlePositionVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartCastlePositionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddSiegePosition(FlatBufferBuilder builder, VectorOffset siegePositionOffset) { builder.AddOffset(3, siegePositionOffset.Value, 0); }
    public static VectorOffset CreateSiegePositionVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSiegePositionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AttackCity> EndAttackCity(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttackCity>(o);
    }
  };

  public struct AttackCityRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AttackCityRefData GetRootAsAttackCityRefData(ByteBuffer _bb) { return GetRootAsAttackCityRefData(_bb, new AttackCityRefData()); }
    /// <summary>
    /// The buffer starts with a 4-byte offset, relative to Position, that leads to the root table.
    /// </summary>
    public static AttackCityRefData GetRootAsAttackCityRefData(ByteBuffer _bb, AttackCityRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttackCityRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each slot is a 4-byte relative offset; __indirect follows slot j to row j's table.
    /// </summary>
    public AttackCity? AttackCitys(int j) { int o = __p.__offset(4); return o != 0 ? (AttackCity?)(new AttackCity()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AttackCitysLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AttackCityRefData> CreateAttackCityRefData(FlatBufferBuilder builder,
        VectorOffset AttackCitysOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AttackCityRefData.AddAttackCitys(builder, AttackCitysOffset);
      return AttackCityRefData.EndAttackCityRefData(builder);
    }

    public static void StartAttackCityRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAttackCitys(FlatBufferBuilder builder, VectorOffset AttackCitysOffset) { builder.AddOffset(0, AttackCitysOffset.Value, 0); }
    public static VectorOffset CreateAttackCitysVector(FlatBufferBuilder builder, Offset<AttackCity>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAttackCitysVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AttackCityRefData> EndAttackCityRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttackCityRefData>(o);
    }
    /// <summary>
    /// Writes the root offset needed by GetRootAsAttackCityRefData; a buffer built without this
    /// call cannot be read back through it.
    /// </summary>
    public static void FinishAttackCityRefDataBuffer(FlatBufferBuilder builder, Offset<AttackCityRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AttackCity.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AttackCityTable : IRefData
  {
    static string dataFile = "AttackCity.bytes";
    /// <summary>
    /// A null ByteBuffer here means no data is loaded, and every accessor returns early on it.
    /// </summary>
    static AttackCityRefData _m_RefData;
    /// <summary>
    /// Row 0, cached on first use of FakeData after a load.
    /// </summary>
    static AttackCity _m_FakeData;
    static AttackCityTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.AttackCitysLength;

        return 0;
      }
    }

    /// <summary>
    /// This is the only way to reach rows in this table. Row i is read from the buffer on every
    /// call.
    /// </summary>
    public static AttackCity AttackCitys(int _index)
    {
      // Indexes at or past the row count, or any index before loading, fall through to the error
      // log and the fallback row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AttackCitysLength)
      {
        AttackCity? _struct = _m_RefData.AttackCitys(_index);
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
    static AttackCity FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With nothing loaded there is no row 0, so the empty row is returned uncached and a later
      // load can still supply row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.AttackCitysLength == 0)
        return CLRefDataModule.EmptyRow<AttackCity>();
      _m_FakeData = _m_RefData.AttackCitys(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads; it only registers the table, and reading
    /// waits for Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AttackCityTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If this is null the root stays default and the table reports zero rows.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Only the root is kept; rows are not copied or indexed, so a repeated Id is neither
        // detected nor logged.
        _m_RefData = AttackCityRefData.GetRootAsAttackCityRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
