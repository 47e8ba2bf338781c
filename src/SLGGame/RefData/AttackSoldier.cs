/*
 * Reads attack soldier rows from a FlatBuffers blob and serves them by index. AttackSoldier is a
 * view of one row over the shared ByteBuffer, and AttackSoldierRefData is the root that holds the
 * vector of row offsets. Both also carry builder helpers that write the same layout.
 * AttackSoldierTable keeps the root in static state: Register hands an instance to CLRefDataModule
 * before the first scene, and a later Init call loads the bytes. Until then Count is 0 and every
 * lookup falls back to an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AttackSoldier : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttackSoldier __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter looks up a vtable slot, 4 for the first field and 2 more for each later field,
    /// so SoldierPositionX at 8 is the third field. __offset gives 0 when the field was never
    /// written, and the getter then returns 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SoldierID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float SoldierPositionX { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierPositionY { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int Right { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<AttackSoldier> CreateAttackSoldier(FlatBufferBuilder builder,
        int id = 0,
        int soldierID = 0,
        float soldierPositionX = 0.0f,
        float soldierPositionY = 0.0f,
        int right = 0) {
      // The 5 sizes the vtable for the slot indices 0 to 4 used by the Add calls. Fields are added
      // last to first, and all of them are 4 bytes wide, so this order adds no padding.
      builder.StartTable(5);
      AttackSoldier.AddRight(builder, right);
      AttackSoldier.AddSoldierPositionY(builder, soldierPositionY);
      AttackSoldier.AddSoldierPositionX(builder, soldierPositionX);
      AttackSoldier.AddSoldierID(builder, soldierID);
      AttackSoldier.AddId(builder, id);
      return AttackSoldier.EndAttackSoldier(builder);
    }

    public static void StartAttackSoldier(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddSoldierID(FlatBufferBuilder builder, int soldierID) { builder.AddInt(1, soldierID, 0); }
    public static void AddSoldierPositionX(FlatBufferBuilder builder, float soldierPositionX) { builder.AddFloat(2, soldierPositionX, 0.0f); }
    public static void AddSoldierPositionY(FlatBufferBuilder builder, float soldierPositionY) { builder.AddFloat(3, soldierPositionY, 0.0f); }
    public static void AddRight(FlatBufferBuilder builder, int right) { builder.AddInt(4, right, 0); }
    public static Offset<AttackSoldier> EndAttackSoldier(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttackSoldier>(o);
    }
  };

  public struct AttackSoldierRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AttackSoldierRefData GetRootAsAttackSoldierRefData(ByteBuffer _bb) { return GetRootAsAttackSoldierRefData(_bb, new AttackSoldierRefData()); }
    /// <summary>
    /// The 4 bytes at Position hold the root table's offset relative to Position. For example, a
    /// stored 12 with Position 0 places the root table at byte 12.
    /// </summary>
    public static AttackSoldierRefData GetRootAsAttackSoldierRefData(ByteBuffer _bb, AttackSoldierRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AttackSoldierRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets, so row j's entry is at the vector start plus j*4, and
    /// __indirect follows it to the row's table. Callers must keep j below AttackSoldiersLength.
    /// </summary>
    public AttackSoldier? AttackSoldiers(int j) { int o = __p.__offset(4); return o != 0 ? (AttackSoldier?)(new AttackSoldier()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AttackSoldiersLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AttackSoldierRefData> CreateAttackSoldierRefData(FlatBufferBuilder builder,
        VectorOffset AttackSoldiersOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AttackSoldierRefData.AddAttackSoldiers(builder, AttackSoldiersOffset);
      return AttackSoldierRefData.EndAttackSoldierRefData(builder);
    }

    public static void StartAttackSoldierRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAttackSoldiers(FlatBufferBuilder builder, VectorOffset AttackSoldiersOffset) { builder.AddOffset(0, AttackSoldiersOffset.Value, 0); }
    /// <summary>
    /// The builder fills the buffer from its end toward the start, so elements are added last to
    /// first to read back in array order. Each offset in data must come from a finished
    /// EndAttackSoldier.
    /// </summary>
    public static VectorOffset CreateAttackSoldiersVector(FlatBufferBuilder builder, Offset<AttackSoldier>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAttackSoldiersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AttackSoldierRefData> EndAttackSoldierRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AttackSoldierRefData>(o);
    }
    public static void FinishAttackSoldierRefDataBuffer(FlatBufferBuilder builder, Offset<AttackSoldierRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AttackSoldier.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AttackSoldierTable : IRefData
  {
    static string dataFile = "AttackSoldier.bytes";
    static AttackSoldierRefData _m_RefData;
    static AttackSoldier _m_FakeData;
    static AttackSoldierTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.AttackSoldiersLength;

        return 0;
      }
    }

    public static AttackSoldier AttackSoldiers(int _index)
    {
      // An index at or past the row count logs an error naming the index and returns FakeData
      // instead of throwing.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AttackSoldiersLength)
      {
        AttackSoldier? _struct = _m_RefData.AttackSoldiers(_index);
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
    static AttackSoldier FakeData()
    {
      // Row 0 is cached on first use and returned for every later miss. The empty row is never
      // cached, so a miss before loading does not stop row 0 from being used once rows exist.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.AttackSoldiersLength == 0)
        return CLRefDataModule.EmptyRow<AttackSoldier>();
      _m_FakeData = _m_RefData.AttackSoldiers(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AttackSoldierTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default, so Count stays 0 and lookups keep falling
      // back. Rows are not parsed up front; each getter reads the buffer when it is called.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AttackSoldierRefData.GetRootAsAttackSoldierRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
