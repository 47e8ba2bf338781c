/*
 * Maps SkillTriggerEffect.bytes, a FlatBuffers buffer holding one root table with a vector of
 * rows, onto typed reads, and keeps an index of those rows by Id. SkillTriggerEffectRefData finds
 * the root and hands out row views. SkillTriggerEffect reads each field straight from the shared
 * bytes and falls back to a default when the field was not written. The table class registers
 * itself before the first scene loads; only when Init runs does LoadData read the bytes, set the
 * shared root and fill the dictionary, and until then every lookup logs an error and returns the
 * fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A row holds no field values of its own; each getter reads from the buffer at the row's
  /// position.
  /// </summary>
  public struct SkillTriggerEffect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillTriggerEffect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its slot, and __offset returns 0 when the field was not
    /// written, so the getter returns the schema default. Slot n sits at vtable offset 4 + 2n, so
    /// Id (slot 0) is at 4 and TriggerEffectDelayTime (slot 4) is at 12, matching the Add calls
    /// below.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Reads element j of an int vector at vector start + j * 4; j is not checked here, so callers
    /// keep it below PlaySfxIdListLength.
    /// </summary>
    public int PlaySfxIdList(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    /// <summary>
    /// Returns 0 both for an empty vector and for one never written.
    /// </summary>
    public int PlaySfxIdListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int TriggerEffectList(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int TriggerEffectListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Stored as one signed byte; when absent it reads as BE_HIT_SUC, the same value AddTriggerType
    /// treats as the default and leaves out.
    /// </summary>
    public EnumSkillTriggerType TriggerType { get { int o = __p.__offset(10); return o != 0 ? (EnumSkillTriggerType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSkillTriggerType.BE_HIT_SUC; } }
    public float TriggerEffectDelayTime { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// Builds a whole row in one call. Both vector offsets must already be built with the
    /// Create…Vector helpers, because the builder cannot start a vector while a table is open.
    /// </summary>
    public static Offset<SkillTriggerEffect> CreateSkillTriggerEffect(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset playSfxIdListOffset = default(VectorOffset),
        VectorOffset triggerEffectListOffset = default(VectorOffset),
        EnumSkillTriggerType triggerType = EnumSkillTriggerType.BE_HIT_SUC,
        float triggerEffectDelayTime = 0.0f) {
      builder.StartTable(5);
      // Four-byte fields go in before the one-byte TriggerType so the builder pads as little as
      // possible; the slot numbers, not this order, decide where each field is read from.
      SkillTriggerEffect.AddTriggerEffectDelayTime(builder, triggerEffectDelayTime);
      SkillTriggerEffect.AddTriggerEffectList(builder, triggerEffectListOffset);
      SkillTriggerEffect.AddPlaySfxIdList(builder, playSfxIdListOffset);
      SkillTriggerEffect.AddId(builder, id);
      SkillTriggerEffect.AddTriggerType(builder, triggerType);
      return SkillTriggerEffect.EndSkillTriggerEffect(builder);
    }

    /// <summary>
    /// For building field by field: StartSkillTriggerEffect, then any Add calls, then
    /// EndSkillTriggerEffect, with all vectors finished beforehand.
    /// </summary>
    public static void StartSkillTriggerEffect(FlatBufferBuilder builder) { builder.StartTable(5); }
    /// <summary>
    /// The third argument is the default: a value equal to it is not written at all, so a row with
    /// Id 0 carries no Id field and still reads back 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddPlaySfxIdList(FlatBufferBuilder builder, VectorOffset playSfxIdListOffset) { builder.AddOffset(1, playSfxIdListOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are added last first; for data {7, 8, 9} it
    /// adds 9, 8, 7, and PlaySfxIdList(0) later reads 7. StartVector takes element size 4 and
    /// alignment 4 for ints.
    /// </summary>
    public static VectorOffset CreatePlaySfxIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    /// <summary>
    /// After this call the caller adds numElems ints itself, last first, and closes with
    /// builder.EndVector.
    /// </summary>
    public static void StartPlaySfxIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddTriggerEffectList(FlatBufferBuilder builder, VectorOffset triggerEffectListOffset) { builder.AddOffset(2, triggerEffectListOffset.Value, 0); }
    public static VectorOffset CreateTriggerEffectListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartTriggerEffectListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddTriggerType(FlatBufferBuilder builder, EnumSkillTriggerType triggerType) { builder.AddSbyte(3, (sbyte)triggerType, 0); }
    public static void AddTriggerEffectDelayTime(FlatBufferBuilder builder, float triggerEffectDelayTime) { builder.AddFloat(4, triggerEffectDelayTime, 0.0f); }
    /// <summary>
    /// EndTable writes the vtable and returns the row's offset, which a parent vector then stores.
    /// </summary>
    public static Offset<SkillTriggerEffect> EndSkillTriggerEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillTriggerEffect>(o);
    }
  };

  /// <summary>
  /// Root of the file: one table whose only field, slot 0, is the vector of row offsets.
  /// </summary>
  public struct SkillTriggerEffectRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SkillTriggerEffectRefData GetRootAsSkillTriggerEffectRefData(ByteBuffer _bb) { return GetRootAsSkillTriggerEffectRefData(_bb, new SkillTriggerEffectRefData()); }
    /// <summary>
    /// The buffer starts with a 32-bit offset to the root table, relative to where it is read; with
    /// Position 0 and a stored 12, the root begins at byte 12.
    /// </summary>
    public static SkillTriggerEffectRefData GetRootAsSkillTriggerEffectRefData(ByteBuffer _bb, SkillTriggerEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillTriggerEffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte relative offsets, not rows, so __indirect turns entry j into the
    /// row's absolute position; the result is null only when the vector itself is absent.
    /// </summary>
    public SkillTriggerEffect? SkillTriggerEffects(int j) { int o = __p.__offset(4); return o != 0 ? (SkillTriggerEffect?)(new SkillTriggerEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SkillTriggerEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SkillTriggerEffectRefData> CreateSkillTriggerEffectRefData(FlatBufferBuilder builder,
        VectorOffset SkillTriggerEffectsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SkillTriggerEffectRefData.AddSkillTriggerEffects(builder, SkillTriggerEffectsOffset);
      return SkillTriggerEffectRefData.EndSkillTriggerEffectRefData(builder);
    }

    public static void StartSkillTriggerEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSkillTriggerEffects(FlatBufferBuilder builder, VectorOffset SkillTriggerEffectsOffset) { builder.AddOffset(0, SkillTriggerEffectsOffset.Value, 0); }
    /// <summary>
    /// Row offsets go in last first, as with the int vectors, so data[0] becomes row 0.
    /// </summary>
    public static VectorOffset CreateSkillTriggerEffectsVector(FlatBufferBuilder builder, Offset<SkillTriggerEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSkillTriggerEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkillTriggerEffectRefData> EndSkillTriggerEffectRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillTriggerEffectRefData>(o);
    }
    /// <summary>
    /// Finish writes the leading root offset that GetRootAsSkillTriggerEffectRefData later reads.
    /// </summary>
    public static void FinishSkillTriggerEffectRefDataBuffer(FlatBufferBuilder builder, Offset<SkillTriggerEffectRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SkillTriggerEffect.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SkillTriggerEffectTable : IRefData
  {
    /// <summary>
    /// Passed to CLRefDataModule.GetFlatBuffersData; LoadData does nothing when that returns null.
    /// </summary>
    static string dataFile = "SkillTriggerEffect.bytes";
    /// <summary>
    /// Keeps its default value until LoadData assigns it, so a null ByteBuffer is the not-loaded
    /// test that every accessor below makes.
    /// </summary>
    static SkillTriggerEffectRefData _m_RefData;
    /// <summary>
    /// Cache of row 0 for FakeData, filled the first time it is needed once rows exist.
    /// </summary>
    static SkillTriggerEffect _m_FakeData;
    /// <summary>
    /// Id to row, filled by LoadData; all rows share _m_RefData's buffer.
    /// </summary>
    static Dictionary<int, SkillTriggerEffect> _DataDic = new Dictionary<int, SkillTriggerEffect>();
    static SkillTriggerEffectTable _m_instace;

    public static SkillTriggerEffect SkillTriggerEffectsByKey(int _key)
    {
      // A missing key and an unloaded table both log an error and fall to FakeData, so callers
      // always get a row and must compare its Id if they need to tell the two apart.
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
          return _m_RefData.SkillTriggerEffectsLength;

        return 0;
      }
    }

    /// <summary>
    /// Looks up by position in file order. An index at or past the length, or any index before
    /// loading, logs an error and returns FakeData.
    /// </summary>
    public static SkillTriggerEffect SkillTriggerEffects(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SkillTriggerEffectsLength)
      {
        SkillTriggerEffect? _struct = _m_RefData.SkillTriggerEffects(_index);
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
    static SkillTriggerEffect FakeData()
    {
      // _m_FakeData starts with a null buffer, so this returns early only after row 0 has been
      // cached.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so a later load that has rows can still fill the cache.
      if (_m_RefData.ByteBuffer == null || _m_RefData.SkillTriggerEffectsLength == 0)
        return CLRefDataModule.EmptyRow<SkillTriggerEffect>();
      _m_FakeData = _m_RefData.SkillTriggerEffects(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads; rows are read only when CLRefDataModule later
    /// calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SkillTriggerEffectTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root must be assigned first: Count and SkillTriggerEffects read _m_RefData and would
        // see zero rows without it.
        _m_RefData = SkillTriggerEffectRefData.GetRootAsSkillTriggerEffectRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          SkillTriggerEffect _doc = SkillTriggerEffects(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Entries are only added, never cleared, so a second Init keeps the first load's rows
          // and logs each key again as a duplicate.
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
