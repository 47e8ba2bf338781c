/*
 * Serves skill effect reference rows from a FlatBuffers binary, by Id or by position. An Effect
 * row mixes ints, a float, a string, a bool, sbyte-backed enums, vectors of enum bytes and ints,
 * and an inline struct vector, all read in place from a shared ByteBuffer. EffectRefData is the
 * root that holds the rows. EffectTable registers with CLRefDataModule before scenes load and
 * builds an Id dictionary when LoadData runs. It offers ContainsKey so callers can test a key
 * without an error log, and it answers other misses with a logged error and a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Fifteen fields occupy vtable slots 4 through 32, two bytes apart. Field n sits in slot 4 + 2n,
  /// so WithoutTarget, field 14, uses slot 32.
  /// </summary>
  public struct Effect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Effect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Enum vectors store one sbyte per element, so element j is j bytes past the vector start and
    /// is cast to the enum. An absent vector returns enum value 0 for every j.
    /// </summary>
    public EnumImmuneEffectType DmgFixImmuneStateType(int j) { int o = __p.__offset(6); return o != 0 ? (EnumImmuneEffectType)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumImmuneEffectType)0; }
    public int DmgFixImmuneStateTypeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public EnumArmyKindType DmgFixSoldierType(int j) { int o = __p.__offset(8); return o != 0 ? (EnumArmyKindType)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumArmyKindType)0; }
    public int DmgFixSoldierTypeLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Plain scalars are read at the table position plus their slot's offset, and an absent field
    /// reads 0.
    /// </summary>
    public int DmgFixSoldierValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public EnumBuffEffectType DmgFixStateType(int j) { int o = __p.__offset(12); return o != 0 ? (EnumBuffEffectType)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumBuffEffectType)0; }
    public int DmgFixStateTypeLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int DmgFixStateValue { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// An absent delay reads as 0.0.
    /// </summary>
    public float EffectDelayTime { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public string EffectInfoList { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int EffectTargetCount { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Probabilities are 4-byte ints, so element j is at j*4, and j = 2 reads at +8.
    /// </summary>
    public int EffectTriggerProbability(int j) { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int EffectTriggerProbabilityLength { get { int o = __p.__offset(22); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Each of these three enums is one sbyte. An absent RangePos or RangeType reads NONE, and an
    /// absent RelationType reads ALLY.
    /// </summary>
    public EnumRangePos RangePos { get { int o = __p.__offset(24); return o != 0 ? (EnumRangePos)__p.bb.GetSbyte(o + __p.bb_pos) : EnumRangePos.NONE; } }
    public EnumRangeType RangeType { get { int o = __p.__offset(26); return o != 0 ? (EnumRangeType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumRangeType.NONE; } }
    public EnumETRelationType RelationType { get { int o = __p.__offset(28); return o != 0 ? (EnumETRelationType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumETRelationType.ALLY; } }
    /// <summary>
    /// TarInfo entries are 8-byte structs stored inline, so element j starts at j*8 with no
    /// indirection. j must be below TarInfoListLength, which is not checked.
    /// </summary>
    public StructSkillEffectTarInfo? TarInfoList(int j) { int o = __p.__offset(30); return o != 0 ? (StructSkillEffectTarInfo?)(new StructSkillEffectTarInfo()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int TarInfoListLength { get { int o = __p.__offset(30); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The flag is stored as one byte. Any nonzero value reads true, and an absent field reads
    /// false.
    /// </summary>
    public bool WithoutTarget { get { int o = __p.__offset(32); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }

    public static Offset<Effect> CreateEffect(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset dmgFixImmuneStateTypeOffset = default(VectorOffset),
        VectorOffset dmgFixSoldierTypeOffset = default(VectorOffset),
        int dmgFixSoldierValue = 0,
        VectorOffset dmgFixStateTypeOffset = default(VectorOffset),
        int dmgFixStateValue = 0,
        float effectDelayTime = 0.0f,
        StringOffset effectInfoListOffset = default(StringOffset),
        int effectTargetCount = 0,
        VectorOffset effectTriggerProbabilityOffset = default(VectorOffset),
        EnumRangePos rangePos = EnumRangePos.NONE,
        EnumRangeType rangeType = EnumRangeType.NONE,
        EnumETRelationType relationType = EnumETRelationType.ALLY,
        VectorOffset tarInfoListOffset = default(VectorOffset),
        bool withoutTarget = false) {
      // All vectors and the string must be finished first, because the builder cannot nest
      // objects. The 4-byte fields go in before the 1-byte ones (WithoutTarget, RelationType,
      // RangeType, RangePos), which keeps alignment padding inside the table low. Readers locate
      // fields by slot, so this order never changes what they see.
      builder.StartTable(15);
      Effect.AddTarInfoList(builder, tarInfoListOffset);
      Effect.AddEffectTriggerProbability(builder, effectTriggerProbabilityOffset);
      Effect.AddEffectTargetCount(builder, effectTargetCount);
      Effect.AddEffectInfoList(builder, effectInfoListOffset);
      Effect.AddEffectDelayTime(builder, effectDelayTime);
      Effect.AddDmgFixStateValue(builder, dmgFixStateValue);
      Effect.AddDmgFixStateType(builder, dmgFixStateTypeOffset);
      Effect.AddDmgFixSoldierValue(builder, dmgFixSoldierValue);
      Effect.AddDmgFixSoldierType(builder, dmgFixSoldierTypeOffset);
      Effect.AddDmgFixImmuneStateType(builder, dmgFixImmuneStateTypeOffset);
      // Default-valued scalars, such as an id of 0 or false, are left out unless defaults are
      // forced. They read back through the absent-field path with the same value.
      Effect.AddId(builder, id);
      Effect.AddWithoutTarget(builder, withoutTarget);
      Effect.AddRelationType(builder, relationType);
      Effect.AddRangeType(builder, rangeType);
      Effect.AddRangePos(builder, rangePos);
      return Effect.EndEffect(builder);
    }

    public static void StartEffect(FlatBufferBuilder builder) { builder.StartTable(15); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddDmgFixImmuneStateType(FlatBufferBuilder builder, VectorOffset dmgFixImmuneStateTypeOffset) { builder.AddOffset(1, dmgFixImmuneStateTypeOffset.Value, 0); }
    /// <summary>
    /// Uses one byte per element with 1-byte alignment. Each enum is cast to sbyte, so values must
    /// fit from -128 to 127, and pushing from the last item keeps data[0] first.
    /// </summary>
    public static VectorOffset CreateDmgFixImmuneStateTypeVector(FlatBufferBuilder builder, EnumImmuneEffectType[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartDmgFixImmuneStateTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static void AddDmgFixSoldierType(FlatBufferBuilder builder, VectorOffset dmgFixSoldierTypeOffset) { builder.AddOffset(2, dmgFixSoldierTypeOffset.Value, 0); }
    public static VectorOffset CreateDmgFixSoldierTypeVector(FlatBufferBuilder builder, EnumArmyKindType[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartDmgFixSoldierTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static void AddDmgFixSoldierValue(FlatBufferBuilder builder, int dmgFixSoldierValue) { builder.AddInt(3, dmgFixSoldierValue, 0); }
    public static void AddDmgFixStateType(FlatBufferBuilder builder, VectorOffset dmgFixStateTypeOffset) { builder.AddOffset(4, dmgFixStateTypeOffset.Value, 0); }
    public static VectorOffset CreateDmgFixStateTypeVector(FlatBufferBuilder builder, EnumBuffEffectType[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartDmgFixStateTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static void AddDmgFixStateValue(FlatBufferBuilder builder, int dmgFixStateValue) { builder.AddInt(5, dmgFixStateValue, 0); }
    public static void AddEffectDelayTime(FlatBufferBuilder builder, float effectDelayTime) { builder.AddFloat(6, effectDelayTime, 0.0f); }
    public static void AddEffectInfoList(FlatBufferBuilder builder, StringOffset effectInfoListOffset) { builder.AddOffset(7, effectInfoListOffset.Value, 0); }
    public static void AddEffectTargetCount(FlatBufferBuilder builder, int effectTargetCount) { builder.AddInt(8, effectTargetCount, 0); }
    public static void AddEffectTriggerProbability(FlatBufferBuilder builder, VectorOffset effectTriggerProbabilityOffset) { builder.AddOffset(9, effectTriggerProbabilityOffset.Value, 0); }
    /// <summary>
    /// Four-byte ints with 4-byte alignment, pushed in reverse for the same reason as the enum
    /// vectors.
    /// </summary>
    public static VectorOffset CreateEffectTriggerProbabilityVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartEffectTriggerProbabilityVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddRangePos(FlatBufferBuilder builder, EnumRangePos rangePos) { builder.AddSbyte(10, (sbyte)rangePos, 0); }
    public static void AddRangeType(FlatBufferBuilder builder, EnumRangeType rangeType) { builder.AddSbyte(11, (sbyte)rangeType, 0); }
    public static void AddRelationType(FlatBufferBuilder builder, EnumETRelationType relationType) { builder.AddSbyte(12, (sbyte)relationType, 0); }
    public static void AddTarInfoList(FlatBufferBuilder builder, VectorOffset tarInfoListOffset) { builder.AddOffset(13, tarInfoListOffset.Value, 0); }
    /// <summary>
    /// Start here with element size 8 and alignment 4 to match the getter's stride, write each
    /// struct, then close with EndVector.
    /// </summary>
    public static void StartTarInfoListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddWithoutTarget(FlatBufferBuilder builder, bool withoutTarget) { builder.AddBool(14, withoutTarget, false); }
    public static Offset<Effect> EndEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Effect>(o);
    }
  };

  public struct EffectRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static EffectRefData GetRootAsEffectRefData(ByteBuffer _bb) { return GetRootAsEffectRefData(_bb, new EffectRefData()); }
    /// <summary>
    /// The int at Position is the root table's offset relative to Position, and
    /// FinishEffectRefDataBuffer writes it.
    /// </summary>
    public static EffectRefData GetRootAsEffectRefData(ByteBuffer _bb, EffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset to an Effect table, so the slot for j is at j*4 and
    /// __indirect follows it.
    /// </summary>
    public Effect? Effects(int j) { int o = __p.__offset(4); return o != 0 ? (Effect?)(new Effect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int EffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<EffectRefData> CreateEffectRefData(FlatBufferBuilder builder,
        VectorOffset EffectsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      EffectRefData.AddEffects(builder, EffectsOffset);
      return EffectRefData.EndEffectRefData(builder);
    }

    public static void StartEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddEffects(FlatBufferBuilder builder, VectorOffset EffectsOffset) { builder.AddOffset(0, EffectsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed from last to first because the builder writes backward, which leaves
    /// data[0] as row 0.
    /// </summary>
    public static VectorOffset CreateEffectsVector(FlatBufferBuilder builder, Offset<Effect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<EffectRefData> EndEffectRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EffectRefData>(o);
    }
    public static void FinishEffectRefDataBuffer(FlatBufferBuilder builder, Offset<EffectRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Effect.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class EffectTable : IRefData
  {
    static string dataFile = "Effect.bytes";
    /// <summary>
    /// Its buffer is null until LoadData parses the file, and every lookup checks it.
    /// </summary>
    static EffectRefData _m_RefData;
    static Effect _m_FakeData;
    /// <summary>
    /// Maps Id to its first row in file order, reading from the parsed buffer.
    /// </summary>
    static Dictionary<int, Effect> _DataDic = new Dictionary<int, Effect>();
    static EffectTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      // A true result means EffectsByKey will return the stored row without logging an error.
      return _DataDic.ContainsKey(_key);
    }

    public static Effect EffectsByKey(int _key)
    {
      // The buffer check covers calls made before loading. A miss logs an error and returns
      // FakeData, so call ContainsKey first wherever a missing effect is normal.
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
          return _m_RefData.EffectsLength;

        return 0;
      }
    }

    public static Effect Effects(int _index)
    {
      // An index at or past EffectsLength, or any call before loading, is logged and answered with
      // the fallback row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.EffectsLength)
      {
        Effect? _struct = _m_RefData.Effects(_index);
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
    static Effect FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no rows yet, the empty row goes back uncached, so after loading the next fallback
      // caches row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.EffectsLength == 0)
        return CLRefDataModule.EmptyRow<Effect>();
      // Row 0 exists here because the length is above 0, so Value cannot fail.
      _m_FakeData = _m_RefData.Effects(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, and no data is read here.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new EffectTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // On a null result nothing is parsed, Count stays 0, and lookups fall back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = EffectRefData.GetRootAsEffectRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Because i is below Count, this read never takes the fallback path.
          Effect _doc = Effects(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Ids 10, 11, 10 store rows 0 and 1. Row 2 is logged and left out of the dictionary, yet
          // Count still includes it and Effects(2) can still read it.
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
