/*
 * Describes the FlatBuffers layout of a skill active effect row and adds a keyed binary search
 * over a vector of such rows. Each getter reads its vtable slot and falls back to 0 when the row
 * omits that field. The builder helpers write rows in the same slot order. __lookup_by_key finds a
 * row by Id without decoding the rows it skips.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct SkillActiveEffect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillActiveEffect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A 4-byte float. An absent field reads 0.0, and the builder never writes 0.0 because it is
    /// the default.
    /// </summary>
    public float ActiveEffectDelayTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// ActiveEffectList, SelfSfxId and TargetSfxId are int vectors with a 4-byte stride. j is not
    /// checked against the matching Length getter.
    /// </summary>
    public int ActiveEffectList(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ActiveEffectListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int BulletId { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SelfSfxId(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SelfSfxIdLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int TargetSfxId(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int TargetSfxIdLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SkillActiveEffect> CreateSkillActiveEffect(FlatBufferBuilder builder,
        int id = 0,
        float activeEffectDelayTime = 0.0f,
        VectorOffset activeEffectListOffset = default(VectorOffset),
        int bulletId = 0,
        VectorOffset selfSfxIdOffset = default(VectorOffset),
        VectorOffset targetSfxIdOffset = default(VectorOffset)) {
      // Any vectors must already be built, since none can be started while this table is open.
      // Slots are filled from 5 down to 0.
      builder.StartTable(6);
      SkillActiveEffect.AddTargetSfxId(builder, targetSfxIdOffset);
      SkillActiveEffect.AddSelfSfxId(builder, selfSfxIdOffset);
      SkillActiveEffect.AddBulletId(builder, bulletId);
      SkillActiveEffect.AddActiveEffectList(builder, activeEffectListOffset);
      SkillActiveEffect.AddActiveEffectDelayTime(builder, activeEffectDelayTime);
      SkillActiveEffect.AddId(builder, id);
      return SkillActiveEffect.EndSkillActiveEffect(builder);
    }

    public static void StartSkillActiveEffect(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActiveEffectDelayTime(FlatBufferBuilder builder, float activeEffectDelayTime) { builder.AddFloat(1, activeEffectDelayTime, 0.0f); }
    public static void AddActiveEffectList(FlatBufferBuilder builder, VectorOffset activeEffectListOffset) { builder.AddOffset(2, activeEffectListOffset.Value, 0); }
    /// <summary>
    /// Elements are pushed last-first, so data[0] is read back at index 0. The same holds for the
    /// SelfSfxId and TargetSfxId helpers below.
    /// </summary>
    public static VectorOffset CreateActiveEffectListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartActiveEffectListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddBulletId(FlatBufferBuilder builder, int bulletId) { builder.AddInt(3, bulletId, 0); }
    public static void AddSelfSfxId(FlatBufferBuilder builder, VectorOffset selfSfxIdOffset) { builder.AddOffset(4, selfSfxIdOffset.Value, 0); }
    public static VectorOffset CreateSelfSfxIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSelfSfxIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddTargetSfxId(FlatBufferBuilder builder, VectorOffset targetSfxIdOffset) { builder.AddOffset(5, targetSfxIdOffset.Value, 0); }
    public static VectorOffset CreateTargetSfxIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartTargetSfxIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkillActiveEffect> EndSkillActiveEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillActiveEffect>(o);
    }

    /// <summary>
    /// Binary search over a vector of row offsets sorted in ascending Id order. vectorLocation is
    /// the first element, just after the 4-byte length prefix at vectorLocation - 4. Returns null
    /// when no row matches, including when the vector is empty and span starts at 0.
    /// </summary>
    public static SkillActiveEffect? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        // Each element is an offset to a row; __indirect turns it into the row's absolute
        // position.
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Reads the Id field (vtable slot 4) of the middle row and compares it with key. A
        // positive result means the row's Id is larger, so the search continues in the left half.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          // Example: with span 5 and start 0, the first probe is index 2. If key is larger, middle
          // becomes 3, start 3 and span 2, so the next probe is index 4. If key is smaller than
          // that row, span becomes 1 and index 3 is checked, then span reaches 0 and the search
          // returns null.
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new SkillActiveEffect().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
