/*
 * Reads skeleton effect rows from a FlatBuffers file and serves them by index or by Id.
 * SkeletonEffect and SkeletonEffectRefData are views over one byte buffer: the root table holds a
 * vector of row offsets, and each row decodes a field from the buffer only when that field is
 * read. SkeletonEffectTable keeps the root and an Id-to-row dictionary in static fields. Register
 * hands an instance to CLRefDataModule before the first scene loads, and the buffer is set and the
 * dictionary filled only when that module calls Init. Until then every lookup logs an error and
 * returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct SkeletonEffect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkeletonEffect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 is the first vtable entry. __offset returns 0 when the row was written without an Id,
    /// and the getter then yields 0, the same value the builder skips as a default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Effect entries are inline 8-byte structs, so element j lies at vector start + j*8 with no
    /// indirection. j is not range-checked, so keep it below EffectLength. The result is null only
    /// when the row has no Effect vector at all.
    /// </summary>
    public StructCommonResource? Effect(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int EffectLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Plain int vector with a 4-byte stride. When the vector is absent, any j reads 0, so check
    /// IdleOnlyLength to tell an absent vector from a stored 0.
    /// </summary>
    public int IdleOnly(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int IdleOnlyLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Any vector offsets passed in must be finished before this call, because the builder cannot
    /// build a vector while a table is open. Example: id 5 gives a row whose Id reads 5, while id 0
    /// is skipped as the default and still reads back as 0.
    /// </summary>
    public static Offset<SkeletonEffect> CreateSkeletonEffect(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset effectOffset = default(VectorOffset),
        VectorOffset idleOnlyOffset = default(VectorOffset)) {
      builder.StartTable(3);
      SkeletonEffect.AddIdleOnly(builder, idleOnlyOffset);
      SkeletonEffect.AddEffect(builder, effectOffset);
      SkeletonEffect.AddId(builder, id);
      return SkeletonEffect.EndSkeletonEffect(builder);
    }

    public static void StartSkeletonEffect(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddEffect(FlatBufferBuilder builder, VectorOffset effectOffset) { builder.AddOffset(1, effectOffset.Value, 0); }
    /// <summary>
    /// There is no Create helper for this struct vector. After this call, push each 8-byte
    /// StructCommonResource in reverse order, then close the vector with the builder's EndVector.
    /// </summary>
    public static void StartEffectVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddIdleOnly(FlatBufferBuilder builder, VectorOffset idleOnlyOffset) { builder.AddOffset(2, idleOnlyOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are pushed last-first. For {7, 9} it pushes 9
    /// then 7, and IdleOnly(0) later reads 7.
    /// </summary>
    public static VectorOffset CreateIdleOnlyVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartIdleOnlyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkeletonEffect> EndSkeletonEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkeletonEffect>(o);
    }
  };

  public struct SkeletonEffectRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SkeletonEffectRefData GetRootAsSkeletonEffectRefData(ByteBuffer _bb) { return GetRootAsSkeletonEffectRefData(_bb, new SkeletonEffectRefData()); }
    /// <summary>
    /// The buffer begins with a 4-byte offset to the root table, counted from Position. Adding
    /// Position gives the table's absolute start.
    /// </summary>
    public static SkeletonEffectRefData GetRootAsSkeletonEffectRefData(ByteBuffer _bb, SkeletonEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkeletonEffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The row vector stores 4-byte offsets, so element j is found by following the offset at start
    /// + j*4 to its row table.
    /// </summary>
    public SkeletonEffect? SkeletonEffects(int j) { int o = __p.__offset(4); return o != 0 ? (SkeletonEffect?)(new SkeletonEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SkeletonEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SkeletonEffectRefData> CreateSkeletonEffectRefData(FlatBufferBuilder builder,
        VectorOffset SkeletonEffectsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SkeletonEffectRefData.AddSkeletonEffects(builder, SkeletonEffectsOffset);
      return SkeletonEffectRefData.EndSkeletonEffectRefData(builder);
    }

    public static void StartSkeletonEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSkeletonEffects(FlatBufferBuilder builder, VectorOffset SkeletonEffectsOffset) { builder.AddOffset(0, SkeletonEffectsOffset.Value, 0); }
    /// <summary>
    /// Pass row offsets in the order they should be read; the reverse loop makes data[0] become row
    /// 0.
    /// </summary>
    public static VectorOffset CreateSkeletonEffectsVector(FlatBufferBuilder builder, Offset<SkeletonEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSkeletonEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkeletonEffectRefData> EndSkeletonEffectRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkeletonEffectRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsSkeletonEffectRefData reads back. Call it once, after
    /// the root table is ended.
    /// </summary>
    public static void FinishSkeletonEffectRefDataBuffer(FlatBufferBuilder builder, Offset<SkeletonEffectRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SkeletonEffect.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SkeletonEffectTable : IRefData
  {
    static string dataFile = "SkeletonEffect.bytes";
    /// <summary>
    /// Stays default until LoadData runs, so its ByteBuffer is null. Every member below treats that
    /// null as nothing loaded.
    /// </summary>
    static SkeletonEffectRefData _m_RefData;
    /// <summary>
    /// Cache for row 0. A default struct has a null ByteBuffer, which FakeData takes to mean
    /// nothing is cached yet.
    /// </summary>
    static SkeletonEffect _m_FakeData;
    /// <summary>
    /// Filled by LoadData and keyed by each row's Id. Each value points into the shared loaded
    /// buffer rather than holding its own field values.
    /// </summary>
    static Dictionary<int, SkeletonEffect> _DataDic = new Dictionary<int, SkeletonEffect>();
    static SkeletonEffectTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// After a miss, callers get row 0 with only an error log to show it. Call ContainsKey first
    /// where a missing Id must be handled.
    /// </summary>
    public static SkeletonEffect SkeletonEffectsByKey(int _key)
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
          return _m_RefData.SkeletonEffectsLength;

        return 0;
      }
    }

    public static SkeletonEffect SkeletonEffects(int _index)
    {
      // An index at or past the row count takes the fallback path, which logs and returns
      // FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SkeletonEffectsLength)
      {
        SkeletonEffect? _struct = _m_RefData.SkeletonEffects(_index);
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
    static SkeletonEffect FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.SkeletonEffectsLength == 0)
        return CLRefDataModule.EmptyRow<SkeletonEffect>();
      // .Value cannot throw here, because the check above ensures the root has a row vector with
      // at least one row.
      _m_FakeData = _m_RefData.SkeletonEffects(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so CLRefDataModule knows the table before
    /// scene code can query it. Rows still load only through Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SkeletonEffectTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the buffer null, so Count stays 0 and every lookup returns FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root must be set before the loop, because Count and SkeletonEffects both return
        // nothing while the buffer is null.
        _m_RefData = SkeletonEffectRefData.GetRootAsSkeletonEffectRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          SkeletonEffect _doc = SkeletonEffects(i);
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
