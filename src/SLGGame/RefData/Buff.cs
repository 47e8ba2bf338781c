/*
 * Describes a buff row inside a FlatBuffers buffer: scalar fields, four enums stored as sbytes, a
 * byte vector of immunity effect types and an inline vector of StructAttributeType structs.
 * Readers view one row over the shared ByteBuffer and return defaults for unwritten fields. The
 * builder helpers write the same layout in Start, Add, End order. __lookup_by_key finds a row by
 * Id in a vector of row offsets sorted ascending by Id.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct Buff : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Buff __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Enum fields are stored as one signed byte and cast back on read. An absent field reads as
    /// NONE, and a stored value with no named member still passes through the cast unchanged.
    /// </summary>
    public EnumBuffAdditionType BuffAdditionType { get { int o = __p.__offset(6); return o != 0 ? (EnumBuffAdditionType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffAdditionType.NONE; } }
    public EnumBuffEffectType BuffEffectType { get { int o = __p.__offset(8); return o != 0 ? (EnumBuffEffectType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffEffectType.NONE; } }
    public EnumBuffSuperpositionRule BuffSuperpositionRule { get { int o = __p.__offset(10); return o != 0 ? (EnumBuffSuperpositionRule)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffSuperpositionRule.NONE; } }
    public EnumBuffType BuffType { get { int o = __p.__offset(12); return o != 0 ? (EnumBuffType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffType.NONE; } }
    public int GroupLevel { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Each element is one byte, so entry j sits at the vector start plus j. An absent vector
    /// yields the enum value 0 for any j, so callers should check ImmunityControlLength first.
    /// </summary>
    public EnumBuffEffectType ImmunityControl(int j) { int o = __p.__offset(16); return o != 0 ? (EnumBuffEffectType)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumBuffEffectType)0; }
    public int ImmunityControlLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float IntervalCheckTime { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int IntervalEffect { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Property entries are 8-byte structs stored inline, so entry j is at the vector start plus
    /// j*8 with no __indirect; j = 3 reads 24 bytes in.
    /// </summary>
    public StructAttributeType? Property(int j) { int o = __p.__offset(22); return o != 0 ? (StructAttributeType?)(new StructAttributeType()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int PropertyLength { get { int o = __p.__offset(22); return o != 0 ? __p.__vector_len(o) : 0; } }
    public EnumShieldValueType ShieldValueType { get { int o = __p.__offset(24); return o != 0 ? (EnumShieldValueType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumShieldValueType.NONE; } }
    public int MaxIntervalCount { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SfxId { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<Buff> CreateBuff(FlatBufferBuilder builder,
        int id = 0,
        EnumBuffAdditionType buffAdditionType = EnumBuffAdditionType.NONE,
        EnumBuffEffectType buffEffectType = EnumBuffEffectType.NONE,
        EnumBuffSuperpositionRule buffSuperpositionRule = EnumBuffSuperpositionRule.NONE,
        EnumBuffType buffType = EnumBuffType.NONE,
        int groupLevel = 0,
        VectorOffset immunityControlOffset = default(VectorOffset),
        float intervalCheckTime = 0.0f,
        int intervalEffect = 0,
        VectorOffset propertyOffset = default(VectorOffset),
        EnumShieldValueType shieldValueType = EnumShieldValueType.NONE,
        int maxIntervalCount = 0,
        int sfxId = 0) {
      // The 13 covers slot indices 0 to 12. The 4-byte fields go in first and the five sbyte enums
      // last, so the small fields pack together after the larger ones instead of forcing padding
      // between them.
      builder.StartTable(13);
      Buff.AddSfxId(builder, sfxId);
      Buff.AddMaxIntervalCount(builder, maxIntervalCount);
      Buff.AddProperty(builder, propertyOffset);
      Buff.AddIntervalEffect(builder, intervalEffect);
      Buff.AddIntervalCheckTime(builder, intervalCheckTime);
      Buff.AddImmunityControl(builder, immunityControlOffset);
      Buff.AddGroupLevel(builder, groupLevel);
      Buff.AddId(builder, id);
      Buff.AddShieldValueType(builder, shieldValueType);
      Buff.AddBuffType(builder, buffType);
      Buff.AddBuffSuperpositionRule(builder, buffSuperpositionRule);
      Buff.AddBuffEffectType(builder, buffEffectType);
      Buff.AddBuffAdditionType(builder, buffAdditionType);
      return Buff.EndBuff(builder);
    }

    public static void StartBuff(FlatBufferBuilder builder) { builder.StartTable(13); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBuffAdditionType(FlatBufferBuilder builder, EnumBuffAdditionType buffAdditionType) { builder.AddSbyte(1, (sbyte)buffAdditionType, 0); }
    public static void AddBuffEffectType(FlatBufferBuilder builder, EnumBuffEffectType buffEffectType) { builder.AddSbyte(2, (sbyte)buffEffectType, 0); }
    public static void AddBuffSuperpositionRule(FlatBufferBuilder builder, EnumBuffSuperpositionRule buffSuperpositionRule) { builder.AddSbyte(3, (sbyte)buffSuperpositionRule, 0); }
    public static void AddBuffType(FlatBufferBuilder builder, EnumBuffType buffType) { builder.AddSbyte(4, (sbyte)buffType, 0); }
    public static void AddGroupLevel(FlatBufferBuilder builder, int groupLevel) { builder.AddInt(5, groupLevel, 0); }
    public static void AddImmunityControl(FlatBufferBuilder builder, VectorOffset immunityControlOffset) { builder.AddOffset(6, immunityControlOffset.Value, 0); }
    /// <summary>
    /// Uses one byte per element with 1-byte alignment. Elements go in last to first because the
    /// builder writes toward the front, and each enum is stored as its sbyte value.
    /// </summary>
    public static VectorOffset CreateImmunityControlVector(FlatBufferBuilder builder, EnumBuffEffectType[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartImmunityControlVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static void AddIntervalCheckTime(FlatBufferBuilder builder, float intervalCheckTime) { builder.AddFloat(7, intervalCheckTime, 0.0f); }
    public static void AddIntervalEffect(FlatBufferBuilder builder, int intervalEffect) { builder.AddInt(8, intervalEffect, 0); }
    public static void AddProperty(FlatBufferBuilder builder, VectorOffset propertyOffset) { builder.AddOffset(9, propertyOffset.Value, 0); }
    /// <summary>
    /// Elements are 8 bytes aligned to 4, the stride Property(j) reads with. The structs must be
    /// written before the builder's EndVector and before StartBuff.
    /// </summary>
    public static void StartPropertyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddShieldValueType(FlatBufferBuilder builder, EnumShieldValueType shieldValueType) { builder.AddSbyte(10, (sbyte)shieldValueType, 0); }
    public static void AddMaxIntervalCount(FlatBufferBuilder builder, int maxIntervalCount) { builder.AddInt(11, maxIntervalCount, 0); }
    public static void AddSfxId(FlatBufferBuilder builder, int sfxId) { builder.AddInt(12, sfxId, 0); }
    public static Offset<Buff> EndBuff(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Buff>(o);
    }

    /// <summary>
    /// Needs the rows sorted ascending by Id. span comes from the length prefix just before
    /// vectorLocation. A match returns at once; otherwise the loop halves the range toward the key.
    /// With 8 rows and a key below row 4's Id, span becomes 4 and row 2 is tested next. A span
    /// reaching 0 means no row has that Id.
    /// </summary>
    public static Buff? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Reads the Id of the row at tableOffset and compares it with key. A comp greater than 0
        // means that row's Id is larger, so the search moves to the lower part.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new Buff().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
