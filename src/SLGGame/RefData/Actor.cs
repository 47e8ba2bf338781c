/*
 * Defines an actor row and the root table that holds the vector of all actors in FlatBuffers form,
 * and keeps a static Id lookup over the loaded file. Register runs before the first scene loads
 * and hands an ActorTable instance to CLRefDataModule. When that module calls Init, LoadData
 * fetches the bytes, wraps them as the ActorRefData root and copies each row into _DataDic by Id.
 * All readers share the static _m_RefData and first check that its buffer is non-null. Before
 * loading, they therefore report no rows and return the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Actor : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Actor __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter reads straight from the shared buffer on every call. An absent field yields the
    /// value after the colon.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public EnumActorCampType ActorCampType { get { int o = __p.__offset(6); return o != 0 ? (EnumActorCampType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActorCampType.None; } }
    public int ActorEvaluateAtk { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorEvaluateAux { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorEvaluateCharm { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorEvaluateDef { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorEvaluateInterior { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorEvaluateStrategy { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public EnumActorType ActorType { get { int o = __p.__offset(20); return o != 0 ? (EnumActorType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActorType.None; } }
    public EnumArmyKindType ArmyKindtype { get { int o = __p.__offset(22); return o != 0 ? (EnumArmyKindType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumArmyKindType.None; } }
    public int ArmyNum { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ArmyType { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Reads element j of the int vector at 4 bytes per element without a bounds check, so j must
    /// stay below AttackActorTypeLength. When the field is absent, every j reads 0.
    /// </summary>
    public int AttackActorType(int j) { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int AttackActorTypeLength { get { int o = __p.__offset(28); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float AttackInterval { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// A struct is stored inline in its table, so the accessor points StructBulletPos at the field
    /// position itself instead of following an offset. It returns null when the field was not
    /// written.
    /// </summary>
    public StructBulletPos? BulletOffset { get { int o = __p.__offset(32); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public float CenterHeight { get { int o = __p.__offset(34); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float FootHeight { get { int o = __p.__offset(36); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float HeadHeight { get { int o = __p.__offset(38); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public EnumHeroAttackType HeroAttackType { get { int o = __p.__offset(40); return o != 0 ? (EnumHeroAttackType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumHeroAttackType.None; } }
    public EnumHeroType HeroType { get { int o = __p.__offset(42); return o != 0 ? (EnumHeroType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumHeroType.None; } }
    public StructBulletPos? HitOffset { get { int o = __p.__offset(44); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public StructCommonResource? Icon { get { int o = __p.__offset(46); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public bool IgnoreCollide { get { int o = __p.__offset(48); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    /// <summary>
    /// An absent field reads as MODEL_3D here, not as the enum's zero value. HeroQuality below does
    /// the same with green.
    /// </summary>
    public EnumHeroModelType ModelType { get { int o = __p.__offset(50); return o != 0 ? (EnumHeroModelType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumHeroModelType.MODEL_3D; } }
    public string Name { get { int o = __p.__offset(52); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int Radius { get { int o = __p.__offset(54); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float SilhouetteTime { get { int o = __p.__offset(56); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public EnumHeroQuality HeroQuality { get { int o = __p.__offset(58); return o != 0 ? (EnumHeroQuality)__p.bb.GetSbyte(o + __p.bb_pos) : EnumHeroQuality.green; } }

    /// <summary>
    /// StartTable(28) reserves the 28 slots, numbered 0 to 27, that the Add methods below use.
    /// Every Add must come between this call and EndActor.
    /// </summary>
    public static void StartActor(FlatBufferBuilder builder) { builder.StartTable(28); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActorCampType(FlatBufferBuilder builder, EnumActorCampType actorCampType) { builder.AddSbyte(1, (sbyte)actorCampType, 0); }
    public static void AddActorEvaluateAtk(FlatBufferBuilder builder, int actorEvaluateAtk) { builder.AddInt(2, actorEvaluateAtk, 0); }
    public static void AddActorEvaluateAux(FlatBufferBuilder builder, int actorEvaluateAux) { builder.AddInt(3, actorEvaluateAux, 0); }
    public static void AddActorEvaluateCharm(FlatBufferBuilder builder, int actorEvaluateCharm) { builder.AddInt(4, actorEvaluateCharm, 0); }
    public static void AddActorEvaluateDef(FlatBufferBuilder builder, int actorEvaluateDef) { builder.AddInt(5, actorEvaluateDef, 0); }
    public static void AddActorEvaluateInterior(FlatBufferBuilder builder, int actorEvaluateInterior) { builder.AddInt(6, actorEvaluateInterior, 0); }
    public static void AddActorEvaluateStrategy(FlatBufferBuilder builder, int actorEvaluateStrategy) { builder.AddInt(7, actorEvaluateStrategy, 0); }
    public static void AddActorType(FlatBufferBuilder builder, EnumActorType actorType) { builder.AddSbyte(8, (sbyte)actorType, 0); }
    public static void AddArmyKindtype(FlatBufferBuilder builder, EnumArmyKindType armyKindtype) { builder.AddSbyte(9, (sbyte)armyKindtype, 0); }
    public static void AddArmyNum(FlatBufferBuilder builder, int armyNum) { builder.AddInt(10, armyNum, 0); }
    public static void AddArmyType(FlatBufferBuilder builder, int armyType) { builder.AddInt(11, armyType, 0); }
    public static void AddAttackActorType(FlatBufferBuilder builder, VectorOffset attackActorTypeOffset) { builder.AddOffset(12, attackActorTypeOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are added from the last index down and end up
    /// in the same order as data. An empty array gives a zero-length vector.
    /// </summary>
    public static VectorOffset CreateAttackActorTypeVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartAttackActorTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddAttackInterval(FlatBufferBuilder builder, float attackInterval) { builder.AddFloat(13, attackInterval, 0.0f); }
    /// <summary>
    /// FlatBuffers requires an inline struct to be built immediately before it is added. The
    /// StructBulletPos must therefore be the last thing written to the builder before this call;
    /// HitOffset and Icon follow the same rule.
    /// </summary>
    public static void AddBulletOffset(FlatBufferBuilder builder, Offset<StructBulletPos> bulletOffsetOffset) { builder.AddStruct(14, bulletOffsetOffset.Value, 0); }
    public static void AddCenterHeight(FlatBufferBuilder builder, float centerHeight) { builder.AddFloat(15, centerHeight, 0.0f); }
    public static void AddFootHeight(FlatBufferBuilder builder, float footHeight) { builder.AddFloat(16, footHeight, 0.0f); }
    public static void AddHeadHeight(FlatBufferBuilder builder, float headHeight) { builder.AddFloat(17, headHeight, 0.0f); }
    public static void AddHeroAttackType(FlatBufferBuilder builder, EnumHeroAttackType heroAttackType) { builder.AddSbyte(18, (sbyte)heroAttackType, 0); }
    public static void AddHeroType(FlatBufferBuilder builder, EnumHeroType heroType) { builder.AddSbyte(19, (sbyte)heroType, 0); }
    public static void AddHitOffset(FlatBufferBuilder builder, Offset<StructBulletPos> hitOffsetOffset) { builder.AddStruct(20, hitOffsetOffset.Value, 0); }
    public static void AddIcon(FlatBufferBuilder builder, Offset<StructCommonResource> iconOffset) { builder.AddStruct(21, iconOffset.Value, 0); }
    public static void AddIgnoreCollide(FlatBufferBuilder builder, bool ignoreCollide) { builder.AddBool(22, ignoreCollide, false); }
    public static void AddModelType(FlatBufferBuilder builder, EnumHeroModelType modelType) { builder.AddSbyte(23, (sbyte)modelType, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(24, nameOffset.Value, 0); }
    public static void AddRadius(FlatBufferBuilder builder, int radius) { builder.AddInt(25, radius, 0); }
    public static void AddSilhouetteTime(FlatBufferBuilder builder, float silhouetteTime) { builder.AddFloat(26, silhouetteTime, 0.0f); }
    public static void AddHeroQuality(FlatBufferBuilder builder, EnumHeroQuality heroQuality) { builder.AddSbyte(27, (sbyte)heroQuality, 0); }
    public static Offset<Actor> EndActor(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Actor>(o);
    }
  };

  public struct ActorRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    /// <summary>
    /// The second overload reuses a struct the caller supplies. The root position is the 32-bit
    /// offset stored at the buffer's current Position, plus that Position.
    /// </summary>
    public static ActorRefData GetRootAsActorRefData(ByteBuffer _bb) { return GetRootAsActorRefData(_bb, new ActorRefData()); }
    public static ActorRefData GetRootAsActorRefData(ByteBuffer _bb, ActorRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActorRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds offsets to row tables, so __indirect follows the entry at j * 4 to the
    /// row's start. j is not checked against ActorsLength.
    /// </summary>
    public Actor? Actors(int j) { int o = __p.__offset(4); return o != 0 ? (Actor?)(new Actor()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ActorsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActorRefData> CreateActorRefData(FlatBufferBuilder builder,
        VectorOffset ActorsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActorRefData.AddActors(builder, ActorsOffset);
      return ActorRefData.EndActorRefData(builder);
    }

    public static void StartActorRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActors(FlatBufferBuilder builder, VectorOffset ActorsOffset) { builder.AddOffset(0, ActorsOffset.Value, 0); }
    /// <summary>
    /// Each offset must come from an Actor already ended in the same builder. They are added last
    /// first, as with the int vector, so the file order matches data.
    /// </summary>
    public static VectorOffset CreateActorsVector(FlatBufferBuilder builder, Offset<Actor>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActorsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActorRefData> EndActorRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActorRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the buffer's front, where GetRootAsActorRefData reads it.
    /// </summary>
    public static void FinishActorRefDataBuffer(FlatBufferBuilder builder, Offset<ActorRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Actor.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActorTable : IRefData
  {
    static string dataFile = "Actor.bytes";
    static ActorRefData _m_RefData;
    static Actor _m_FakeData;
    /// <summary>
    /// Only LoadData fills this dictionary and nothing clears it. Rows from an earlier load
    /// therefore stay, and a second load adds only Ids not yet present.
    /// </summary>
    static Dictionary<int, Actor> _DataDic = new Dictionary<int, Actor>();
    static ActorTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static Actor ActorsByKey(int _key)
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
          return _m_RefData.ActorsLength;

        return 0;
      }
    }

    public static Actor Actors(int _index)
    {
      // Only the upper bound is checked. On a hit, the row is read fresh from the buffer, not from
      // _DataDic.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActorsLength)
      {
        Actor? _struct = _m_RefData.Actors(_index);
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
    static Actor FakeData()
    {
      // Once row 0 has been cached, every later call returns it.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so an early call does not stop row 0 from being used once
      // LoadData has succeeded.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ActorsLength == 0)
        return CLRefDataModule.EmptyRow<Actor>();
      _m_FakeData = _m_RefData.Actors(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this once before the first scene loads. It only registers the table; rows are
    /// read later.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActorTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData unset, so the table stays empty and every reader takes its
      // not-loaded branch.
      if (_data != null)
      {
        _m_RefData = ActorRefData.GetRootAsActorRefData(new ByteBuffer(_data));
        // Count is read only after _m_RefData is assigned, because it returns 0 while the buffer
        // is null.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always in range here, so loading never falls back to FakeData.
          Actor _doc = Actors(i);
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
