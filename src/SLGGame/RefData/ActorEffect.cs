/*
 * Defines an actor-effect row made of one Id and six vectors, and the root table holding all such
 * rows in FlatBuffers form. It also keeps a static Id lookup over ActorEffect.bytes that is filled
 * when CLRefDataModule calls Init. Readers index the shared buffer directly, so each row stays
 * valid only while _m_RefData's buffer is the one loaded. The table part follows the same
 * register, load and fallback flow as the actor table.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ActorEffect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActorEffect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Struct elements sit inline in the vector at 8 bytes each, so element j starts at j * 8.
    /// Nothing checks j against EffectLength.
    /// </summary>
    public StructCommonResource? Effect(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int EffectLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Each entry is an offset to a string, which __string follows. It returns null when the whole
    /// field is absent.
    /// </summary>
    public string Parent(int j) { int o = __p.__offset(8); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int ParentLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Position, Rotation and Scale hold inline 12-byte structs. Each vector has its own length,
    /// and nothing here keeps them equal to each other or to EffectLength.
    /// </summary>
    public StructBulletPos? Position(int j) { int o = __p.__offset(10); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(__p.__vector(o) + j * 12, __p.bb) : null; }
    public int PositionLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    public StructBulletPos? Rotation(int j) { int o = __p.__offset(12); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(__p.__vector(o) + j * 12, __p.bb) : null; }
    public int RotationLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    public StructBulletPos? Scale(int j) { int o = __p.__offset(14); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(__p.__vector(o) + j * 12, __p.bb) : null; }
    public int ScaleLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// One byte per flag. Any non-zero byte reads as true.
    /// </summary>
    public bool ShowInBattle(int j) { int o = __p.__offset(16); return o != 0 ? 0!=__p.bb.Get(__p.__vector(o) + j * 1) : false; }
    public int ShowInBattleLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActorEffect> CreateActorEffect(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset effectOffset = default(VectorOffset),
        VectorOffset parentOffset = default(VectorOffset),
        VectorOffset positionOffset = default(VectorOffset),
        VectorOffset rotationOffset = default(VectorOffset),
        VectorOffset scaleOffset = default(VectorOffset),
        VectorOffset showInBattleOffset = default(VectorOffset)) {
      // Only offsets and the Id are added, all 4 bytes wide, in reverse slot order. Every vector
      // and string they refer to must be finished before StartTable, since a table cannot be open
      // while a vector is built.
      builder.StartTable(7);
      ActorEffect.AddShowInBattle(builder, showInBattleOffset);
      ActorEffect.AddScale(builder, scaleOffset);
      ActorEffect.AddRotation(builder, rotationOffset);
      ActorEffect.AddPosition(builder, positionOffset);
      ActorEffect.AddParent(builder, parentOffset);
      ActorEffect.AddEffect(builder, effectOffset);
      ActorEffect.AddId(builder, id);
      return ActorEffect.EndActorEffect(builder);
    }

    public static void StartActorEffect(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddEffect(FlatBufferBuilder builder, VectorOffset effectOffset) { builder.AddOffset(1, effectOffset.Value, 0); }
    /// <summary>
    /// No Create helper exists for this vector. After this call, the caller writes each 8-byte
    /// struct from the last element back to the first, then calls builder.EndVector.
    /// </summary>
    public static void StartEffectVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddParent(FlatBufferBuilder builder, VectorOffset parentOffset) { builder.AddOffset(2, parentOffset.Value, 0); }
    /// <summary>
    /// The strings must be created first; the vector stores only their offsets, added last first so
    /// the order matches data.
    /// </summary>
    public static VectorOffset CreateParentVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartParentVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddPosition(FlatBufferBuilder builder, VectorOffset positionOffset) { builder.AddOffset(3, positionOffset.Value, 0); }
    public static void StartPositionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(12, numElems, 4); }
    public static void AddRotation(FlatBufferBuilder builder, VectorOffset rotationOffset) { builder.AddOffset(4, rotationOffset.Value, 0); }
    public static void StartRotationVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(12, numElems, 4); }
    public static void AddScale(FlatBufferBuilder builder, VectorOffset scaleOffset) { builder.AddOffset(5, scaleOffset.Value, 0); }
    public static void StartScaleVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(12, numElems, 4); }
    public static void AddShowInBattle(FlatBufferBuilder builder, VectorOffset showInBattleOffset) { builder.AddOffset(6, showInBattleOffset.Value, 0); }
    /// <summary>
    /// Uses 1-byte elements and 1-byte alignment, so the vector takes no padding between flags.
    /// </summary>
    public static VectorOffset CreateShowInBattleVector(FlatBufferBuilder builder, bool[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddBool(data[i]); return builder.EndVector(); }
    public static void StartShowInBattleVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static Offset<ActorEffect> EndActorEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActorEffect>(o);
    }
  };

  public struct ActorEffectRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActorEffectRefData GetRootAsActorEffectRefData(ByteBuffer _bb) { return GetRootAsActorEffectRefData(_bb, new ActorEffectRefData()); }
    public static ActorEffectRefData GetRootAsActorEffectRefData(ByteBuffer _bb, ActorEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActorEffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The root vector holds offsets to row tables, so __indirect resolves entry j to the row's
    /// start. j is unchecked here.
    /// </summary>
    public ActorEffect? ActorEffects(int j) { int o = __p.__offset(4); return o != 0 ? (ActorEffect?)(new ActorEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActorEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActorEffectRefData> CreateActorEffectRefData(FlatBufferBuilder builder,
        VectorOffset ActorEffectsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActorEffectRefData.AddActorEffects(builder, ActorEffectsOffset);
      return ActorEffectRefData.EndActorEffectRefData(builder);
    }

    public static void StartActorEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActorEffects(FlatBufferBuilder builder, VectorOffset ActorEffectsOffset) { builder.AddOffset(0, ActorEffectsOffset.Value, 0); }
    public static VectorOffset CreateActorEffectsVector(FlatBufferBuilder builder, Offset<ActorEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActorEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActorEffectRefData> EndActorEffectRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActorEffectRefData>(o);
    }
    public static void FinishActorEffectRefDataBuffer(FlatBufferBuilder builder, Offset<ActorEffectRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActorEffect.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActorEffectTable : IRefData
  {
    /// <summary>
    /// These static fields are shared by all callers and written only by LoadData and FakeData.
    /// </summary>
    static string dataFile = "ActorEffect.bytes";
    static ActorEffectRefData _m_RefData;
    static ActorEffect _m_FakeData;
    /// <summary>
    /// Filled on load and never cleared, so duplicate or repeated loads keep the first row seen for
    /// each Id.
    /// </summary>
    static Dictionary<int, ActorEffect> _DataDic = new Dictionary<int, ActorEffect>();
    static ActorEffectTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Returns the stored row, or logs an error and returns FakeData's row on a miss or before
    /// loading.
    /// </summary>
    public static ActorEffect ActorEffectsByKey(int _key)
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
          return _m_RefData.ActorEffectsLength;

        return 0;
      }
    }

    public static ActorEffect ActorEffects(int _index)
    {
      // Only the upper bound is checked against ActorEffectsLength before the row is read from the
      // buffer.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActorEffectsLength)
      {
        ActorEffect? _struct = _m_RefData.ActorEffects(_index);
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
    static ActorEffect FakeData()
    {
      // Row 0 is cached on first use after loading. Before that, an uncached empty row comes back,
      // so a later successful load still yields row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ActorEffectsLength == 0)
        return CLRefDataModule.EmptyRow<ActorEffect>();
      _m_FakeData = _m_RefData.ActorEffects(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs once before the first scene loads and only registers the instance. The data is read
    /// when Init is called.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActorEffectTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the table empty, and all readers keep returning their not-loaded
      // results.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ActorEffectRefData.GetRootAsActorEffectRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // The index is below Count, so this read returns a real row and never the fallback.
          ActorEffect _doc = ActorEffects(i);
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
