using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// One row read in place: each accessor looks its field up in the row's vtable and decodes the
  /// bytes on each call, so nothing is copied out of the buffer.
  /// </summary>
  public struct ActorLvl : IFlatbufferObject
  {
    /// <summary>
    /// Holds the row's start position and the buffer it lives in; a default instance has a null
    /// buffer, which ActorLvlTable uses as its "not set" test.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    /// <summary>
    /// Points this view at the table that starts at byte _i of _bb; every accessor below reads
    /// relative to that position.
    /// </summary>
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActorLvl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field slots map to vtable offsets as 4 + 2 × slot, so offset 4 is slot 0, matching AddId.
    /// __offset returns 0 when the row does not store the field, and the getter then yields the
    /// schema default 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Element j is read as a 4-byte int at the vector's data start plus j * 4, so j must be below
    /// ActiveSkillIdLength; for j = 2 the read is 8 bytes past the first element.
    /// </summary>
    public int ActiveSkillId(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    /// <summary>
    /// Returns 0 when the row has no such vector, so a loop bounded by this length runs zero times
    /// on rows that omit it.
    /// </summary>
    public int ActiveSkillIdLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int AiId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Float fields use the same lookup as int fields; an absent value reads as 0.0f, which matches
    /// a stored 0 because the builder drops values equal to the default.
    /// </summary>
    public float Anger { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int AttackGetAngerSkillId { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AttackSkillId { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int BirthSkillId { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float Charm { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CritDamagePer { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CritResistValue { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CritValue { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int DeathSkillId { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int DefenceAiId { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float DodgeValue { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int FateId(int j) { int o = __p.__offset(32); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int FateIdLength { get { int o = __p.__offset(32); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float FinalDmgBounus { get { int o = __p.__offset(34); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float FinalDmgReduction { get { int o = __p.__offset(36); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int GrowTroops { get { int o = __p.__offset(38); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroGrowMagAtk { get { int o = __p.__offset(40); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroGrowMagDef { get { int o = __p.__offset(42); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroGrowPhyAtk { get { int o = __p.__offset(44); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroGrowPhyDef { get { int o = __p.__offset(46); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float HeroMagAtk { get { int o = __p.__offset(48); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float HeroMagDef { get { int o = __p.__offset(50); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float HeroPhyAtk { get { int o = __p.__offset(52); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float HeroPhyDef { get { int o = __p.__offset(54); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float Intellect { get { int o = __p.__offset(56); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float MagicDmgBounus { get { int o = __p.__offset(58); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float MagicDmgReduction { get { int o = __p.__offset(60); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// The model is a struct stored inline in the row, so it is read at the field's own position
    /// with no extra indirection; null means the row does not set it.
    /// </summary>
    public StructCommonResource? Model { get { int o = __p.__offset(62); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public float ModelScale { get { int o = __p.__offset(64); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int ModelShowPosX { get { int o = __p.__offset(66); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ModelShowPosY { get { int o = __p.__offset(68); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ModelShowScale { get { int o = __p.__offset(70); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float MoveSpeed { get { int o = __p.__offset(72); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float NormalAtkDmgBounus { get { int o = __p.__offset(74); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float NormalAtkDmgReduction { get { int o = __p.__offset(76); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float PercisionValue { get { int o = __p.__offset(78); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float PhysDmgBounus { get { int o = __p.__offset(80); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float PhysDmgReduction { get { int o = __p.__offset(82); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float Physique { get { int o = __p.__offset(84); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float Politics { get { int o = __p.__offset(86); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SkillDmgBounus { get { int o = __p.__offset(88); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SkillDmgReduction { get { int o = __p.__offset(90); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// Same layout as ActiveSkillId: 4-byte ints addressed as data start plus j * 4 under slot 44
    /// (offset 92 = 4 + 2 × 44).
    /// </summary>
    public int SkillIdList(int j) { int o = __p.__offset(92); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SkillIdListLength { get { int o = __p.__offset(92); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Elements are inline structs, not offsets to tables, so element j sits at data start plus j *
    /// 4 with no __indirect step; a null result only means the vector is absent, not that j is out
    /// of range.
    /// </summary>
    public StructSkillInfoList? SkillInfoList(int j) { int o = __p.__offset(94); return o != 0 ? (StructSkillInfoList?)(new StructSkillInfoList()).__assign(__p.__vector(o) + j * 4, __p.bb) : null; }
    public int SkillInfoListLength { get { int o = __p.__offset(94); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float SoldierGrowHP { get { int o = __p.__offset(96); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierGrowMagAtk { get { int o = __p.__offset(98); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierGrowMagDef { get { int o = __p.__offset(100); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierGrowPhyAtk { get { int o = __p.__offset(102); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierGrowPhyDef { get { int o = __p.__offset(104); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierHp { get { int o = __p.__offset(106); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierMagAtk { get { int o = __p.__offset(108); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierMagDef { get { int o = __p.__offset(110); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierPhyAtk { get { int o = __p.__offset(112); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierPhyDef { get { int o = __p.__offset(114); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float SoldierWeight { get { int o = __p.__offset(116); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// Offset 118 = 4 + 2 × 57, the slot AddStratocracySkillList writes.
    /// </summary>
    public int StratocracySkillList(int j) { int o = __p.__offset(118); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int StratocracySkillListLength { get { int o = __p.__offset(118); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float Strength { get { int o = __p.__offset(120); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// Offset 122 = 4 + 2 × 59, the highest of the 60 slots opened by StartActorLvl.
    /// </summary>
    public float Troops { get { int o = __p.__offset(122); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// Opens a table with 60 field slots (0 to 59). Vectors and structs owned by the row must be
    /// built before this call, because the builder does not allow a nested object to be started
    /// while a table is open. The Add calls then go between this call and EndActorLvl.
    /// </summary>
    public static void StartActorLvl(FlatBufferBuilder builder) { builder.StartTable(60); }
    /// <summary>
    /// The builder leaves out a field whose value equals the default given as the third argument,
    /// so AddId(builder, 0) stores nothing and the reader returns 0 anyway.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// Records the offset of a vector built earlier with CreateActiveSkillIdVector or
    /// StartActiveSkillIdVector; a default VectorOffset (0) equals the default and is left out.
    /// </summary>
    public static void AddActiveSkillId(FlatBufferBuilder builder, VectorOffset activeSkillIdOffset) { builder.AddOffset(1, activeSkillIdOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are pushed from last to first so that they
    /// read in the original order: for {7, 8, 9} it adds 9, 8 and then 7, and ActiveSkillId(0)
    /// returns 7.
    /// </summary>
    public static VectorOffset CreateActiveSkillIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    /// <summary>
    /// For callers that push the ints themselves: they must add numElems ints in reverse order and
    /// then call builder.EndVector to get the offset for AddActiveSkillId.
    /// </summary>
    public static void StartActiveSkillIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddAiId(FlatBufferBuilder builder, int aiId) { builder.AddInt(2, aiId, 0); }
    public static void AddAnger(FlatBufferBuilder builder, float anger) { builder.AddFloat(3, anger, 0.0f); }
    public static void AddAttackGetAngerSkillId(FlatBufferBuilder builder, int attackGetAngerSkillId) { builder.AddInt(4, attackGetAngerSkillId, 0); }
    public static void AddAttackSkillId(FlatBufferBuilder builder, int attackSkillId) { builder.AddInt(5, attackSkillId, 0); }
    public static void AddBirthSkillId(FlatBufferBuilder builder, int birthSkillId) { builder.AddInt(6, birthSkillId, 0); }
    public static void AddCharm(FlatBufferBuilder builder, float charm) { builder.AddFloat(7, charm, 0.0f); }
    public static void AddCritDamagePer(FlatBufferBuilder builder, float critDamagePer) { builder.AddFloat(8, critDamagePer, 0.0f); }
    public static void AddCritResistValue(FlatBufferBuilder builder, float critResistValue) { builder.AddFloat(9, critResistValue, 0.0f); }
    public static void AddCritValue(FlatBufferBuilder builder, float critValue) { builder.AddFloat(10, critValue, 0.0f); }
    public static void AddDeathSkillId(FlatBufferBuilder builder, int deathSkillId) { builder.AddInt(11, deathSkillId, 0); }
    public static void AddDefenceAiId(FlatBufferBuilder builder, int defenceAiId) { builder.AddInt(12, defenceAiId, 0); }
    public static void AddDodgeValue(FlatBufferBuilder builder, float dodgeValue) { builder.AddFloat(13, dodgeValue, 0.0f); }
    /// <summary>
    /// Slot 14, read back through vtable offset 32 by FateId.
    /// </summary>
    public static void AddFateId(FlatBufferBuilder builder, VectorOffset fateIdOffset) { builder.AddOffset(14, fateIdOffset.Value, 0); }
    /// <summary>
    /// Same reverse push as CreateActiveSkillIdVector, so FateId(0) returns data[0].
    /// </summary>
    public static VectorOffset CreateFateIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartFateIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddFinalDmgBounus(FlatBufferBuilder builder, float finalDmgBounus) { builder.AddFloat(15, finalDmgBounus, 0.0f); }
    public static void AddFinalDmgReduction(FlatBufferBuilder builder, float finalDmgReduction) { builder.AddFloat(16, finalDmgReduction, 0.0f); }
    public static void AddGrowTroops(FlatBufferBuilder builder, int growTroops) { builder.AddInt(17, growTroops, 0); }
    public static void AddHeroGrowMagAtk(FlatBufferBuilder builder, int heroGrowMagAtk) { builder.AddInt(18, heroGrowMagAtk, 0); }
    public static void AddHeroGrowMagDef(FlatBufferBuilder builder, int heroGrowMagDef) { builder.AddInt(19, heroGrowMagDef, 0); }
    public static void AddHeroGrowPhyAtk(FlatBufferBuilder builder, int heroGrowPhyAtk) { builder.AddInt(20, heroGrowPhyAtk, 0); }
    public static void AddHeroGrowPhyDef(FlatBufferBuilder builder, int heroGrowPhyDef) { builder.AddInt(21, heroGrowPhyDef, 0); }
    public static void AddHeroMagAtk(FlatBufferBuilder builder, float heroMagAtk) { builder.AddFloat(22, heroMagAtk, 0.0f); }
    public static void AddHeroMagDef(FlatBufferBuilder builder, float heroMagDef) { builder.AddFloat(23, heroMagDef, 0.0f); }
    public static void AddHeroPhyAtk(FlatBufferBuilder builder, float heroPhyAtk) { builder.AddFloat(24, heroPhyAtk, 0.0f); }
    public static void AddHeroPhyDef(FlatBufferBuilder builder, float heroPhyDef) { builder.AddFloat(25, heroPhyDef, 0.0f); }
    public static void AddIntellect(FlatBufferBuilder builder, float intellect) { builder.AddFloat(26, intellect, 0.0f); }
    public static void AddMagicDmgBounus(FlatBufferBuilder builder, float magicDmgBounus) { builder.AddFloat(27, magicDmgBounus, 0.0f); }
    public static void AddMagicDmgReduction(FlatBufferBuilder builder, float magicDmgReduction) { builder.AddFloat(28, magicDmgReduction, 0.0f); }
    /// <summary>
    /// AddStruct expects the struct to have been written into the builder immediately before this
    /// call, inside the open table, because structs are stored inline rather than referenced.
    /// </summary>
    public static void AddModel(FlatBufferBuilder builder, Offset<StructCommonResource> modelOffset) { builder.AddStruct(29, modelOffset.Value, 0); }
    public static void AddModelScale(FlatBufferBuilder builder, float modelScale) { builder.AddFloat(30, modelScale, 0.0f); }
    public static void AddModelShowPosX(FlatBufferBuilder builder, int modelShowPosX) { builder.AddInt(31, modelShowPosX, 0); }
    public static void AddModelShowPosY(FlatBufferBuilder builder, int modelShowPosY) { builder.AddInt(32, modelShowPosY, 0); }
    public static void AddModelShowScale(FlatBufferBuilder builder, int modelShowScale) { builder.AddInt(33, modelShowScale, 0); }
    public static void AddMoveSpeed(FlatBufferBuilder builder, float moveSpeed) { builder.AddFloat(34, moveSpeed, 0.0f); }
    public static void AddNormalAtkDmgBounus(FlatBufferBuilder builder, float normalAtkDmgBounus) { builder.AddFloat(35, normalAtkDmgBounus, 0.0f); }
    public static void AddNormalAtkDmgReduction(FlatBufferBuilder builder, float normalAtkDmgReduction) { builder.AddFloat(36, normalAtkDmgReduction, 0.0f); }
    public static void AddPercisionValue(FlatBufferBuilder builder, float percisionValue) { builder.AddFloat(37, percisionValue, 0.0f); }
    public static void AddPhysDmgBounus(FlatBufferBuilder builder, float physDmgBounus) { builder.AddFloat(38, physDmgBounus, 0.0f); }
    public static void AddPhysDmgReduction(FlatBufferBuilder builder, float physDmgReduction) { builder.AddFloat(39, physDmgReduction, 0.0f); }
    public static void AddPhysique(FlatBufferBuilder builder, float physique) { builder.AddFloat(40, physique, 0.0f); }
    public static void AddPolitics(FlatBufferBuilder builder, float politics) { builder.AddFloat(41, politics, 0.0f); }
    public static void AddSkillDmgBounus(FlatBufferBuilder builder, float skillDmgBounus) { builder.AddFloat(42, skillDmgBounus, 0.0f); }
    public static void AddSkillDmgReduction(FlatBufferBuilder builder, float skillDmgReduction) { builder.AddFloat(43, skillDmgReduction, 0.0f); }
    /// <summary>
    /// Slot 44; the vector comes from CreateSkillIdListVector or StartSkillIdListVector and must
    /// already be finished.
    /// </summary>
    public static void AddSkillIdList(FlatBufferBuilder builder, VectorOffset skillIdListOffset) { builder.AddOffset(44, skillIdListOffset.Value, 0); }
    public static VectorOffset CreateSkillIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSkillIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// Slot 45, holding the inline struct vector that SkillInfoList reads.
    /// </summary>
    public static void AddSkillInfoList(FlatBufferBuilder builder, VectorOffset skillInfoListOffset) { builder.AddOffset(45, skillInfoListOffset.Value, 0); }
    /// <summary>
    /// Opens a vector of 4-byte elements aligned to 4; the caller writes numElems structs in
    /// reverse order and ends the vector before the table is started.
    /// </summary>
    public static void StartSkillInfoListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddSoldierGrowHP(FlatBufferBuilder builder, float soldierGrowHP) { builder.AddFloat(46, soldierGrowHP, 0.0f); }
    public static void AddSoldierGrowMagAtk(FlatBufferBuilder builder, float soldierGrowMagAtk) { builder.AddFloat(47, soldierGrowMagAtk, 0.0f); }
    public static void AddSoldierGrowMagDef(FlatBufferBuilder builder, float soldierGrowMagDef) { builder.AddFloat(48, soldierGrowMagDef, 0.0f); }
    public static void AddSoldierGrowPhyAtk(FlatBufferBuilder builder, float soldierGrowPhyAtk) { builder.AddFloat(49, soldierGrowPhyAtk, 0.0f); }
    public static void AddSoldierGrowPhyDef(FlatBufferBuilder builder, float soldierGrowPhyDef) { builder.AddFloat(50, soldierGrowPhyDef, 0.0f); }
    public static void AddSoldierHp(FlatBufferBuilder builder, float soldierHp) { builder.AddFloat(51, soldierHp, 0.0f); }
    public static void AddSoldierMagAtk(FlatBufferBuilder builder, float soldierMagAtk) { builder.AddFloat(52, soldierMagAtk, 0.0f); }
    public static void AddSoldierMagDef(FlatBufferBuilder builder, float soldierMagDef) { builder.AddFloat(53, soldierMagDef, 0.0f); }
    public static void AddSoldierPhyAtk(FlatBufferBuilder builder, float soldierPhyAtk) { builder.AddFloat(54, soldierPhyAtk, 0.0f); }
    public static void AddSoldierPhyDef(FlatBufferBuilder builder, float soldierPhyDef) { builder.AddFloat(55, soldierPhyDef, 0.0f); }
    public static void AddSoldierWeight(FlatBufferBuilder builder, float soldierWeight) { builder.AddFloat(56, soldierWeight, 0.0f); }
    /// <summary>
    /// Slot 57; the reader pairs it with StratocracySkillListLength.
    /// </summary>
    public static void AddStratocracySkillList(FlatBufferBuilder builder, VectorOffset stratocracySkillListOffset) { builder.AddOffset(57, stratocracySkillListOffset.Value, 0); }
    /// <summary>
    /// Pushes in reverse like the other int vector helpers, so element order is kept.
    /// </summary>
    public static VectorOffset CreateStratocracySkillListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartStratocracySkillListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddStrength(FlatBufferBuilder builder, float strength) { builder.AddFloat(58, strength, 0.0f); }
    public static void AddTroops(FlatBufferBuilder builder, float troops) { builder.AddFloat(59, troops, 0.0f); }
    /// <summary>
    /// Closes the table opened by StartActorLvl and writes its vtable; the returned offset goes
    /// into the array passed to ActorLvlRefData.CreateActorLvlsVector.
    /// </summary>
    public static Offset<ActorLvl> EndActorLvl(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActorLvl>(o);
    }
  };

  /// <summary>
  /// Root table of the data file: a single slot holding a vector of offsets to ActorLvl rows.
  /// </summary>
  public struct ActorLvlRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActorLvlRefData GetRootAsActorLvlRefData(ByteBuffer _bb) { return GetRootAsActorLvlRefData(_bb, new ActorLvlRefData()); }
    /// <summary>
    /// The buffer starts with a 4-byte offset to the root table, relative to where it was read, so
    /// a stored 12 with Position 0 puts the root at byte 12.
    /// </summary>
    public static ActorLvlRefData GetRootAsActorLvlRefData(ByteBuffer _bb, ActorLvlRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActorLvlRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets to rows, so __indirect follows the offset at data start plus
    /// j * 4 to reach row j's table; j must be below ActorLvlsLength.
    /// </summary>
    public ActorLvl? ActorLvls(int j) { int o = __p.__offset(4); return o != 0 ? (ActorLvl?)(new ActorLvl()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    /// <summary>
    /// Returns 0 both when the root has no vector and when the vector is empty.
    /// </summary>
    public int ActorLvlsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The rows vector must be built before this call, because it opens the root table itself; with
    /// the default offset 0 the slot is left out and ActorLvlsLength reads 0.
    /// </summary>
    public static Offset<ActorLvlRefData> CreateActorLvlRefData(FlatBufferBuilder builder,
        VectorOffset ActorLvlsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActorLvlRefData.AddActorLvls(builder, ActorLvlsOffset);
      return ActorLvlRefData.EndActorLvlRefData(builder);
    }

    public static void StartActorLvlRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActorLvls(FlatBufferBuilder builder, VectorOffset ActorLvlsOffset) { builder.AddOffset(0, ActorLvlsOffset.Value, 0); }
    /// <summary>
    /// Row offsets are pushed from last to first so that ActorLvls(0) returns data[0].
    /// </summary>
    public static VectorOffset CreateActorLvlsVector(FlatBufferBuilder builder, Offset<ActorLvl>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartActorLvlsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActorLvlRefData> EndActorLvlRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActorLvlRefData>(o);
    }
    /// <summary>
    /// Writes the leading root offset that GetRootAsActorLvlRefData reads back, which makes the
    /// buffer ready to save.
    /// </summary>
    public static void FinishActorLvlRefDataBuffer(FlatBufferBuilder builder, Offset<ActorLvlRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ActorLvl.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ActorLvlTable : IRefData
  {
    /// <summary>
    /// Name handed to CLRefDataModule.GetFlatBuffersData when the rows are loaded.
    /// </summary>
    static string dataFile = "ActorLvl.bytes";
    /// <summary>
    /// Default until LoadData parses a file; its null ByteBuffer marks "no data" in every static
    /// accessor below.
    /// </summary>
    static ActorLvlRefData _m_RefData;
    static ActorLvl _m_FakeData;
    /// <summary>
    /// Id to row map filled once by LoadData; rows are structs that point into the same ByteBuffer
    /// as _m_RefData.
    /// </summary>
    static Dictionary<int, ActorLvl> _DataDic = new Dictionary<int, ActorLvl>();
    /// <summary>
    /// Keeps the registered instance reachable from this class.
    /// </summary>
    static ActorLvlTable _m_instace;

    public static ActorLvl ActorLvlsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    /// <summary>
    /// Reads the vector length from the buffer on each call; before any data is loaded it is 0.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.ActorLvlsLength;

        return 0;
      }
    }

    public static ActorLvl ActorLvls(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActorLvlsLength)
      {
        ActorLvl? _struct = _m_RefData.ActorLvls(_index);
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
    static ActorLvl FakeData()
    {
      // Returns the cached row once row 0 has been taken.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no file or no rows there is nothing to cache, so the empty row is fetched again on
      // each call and _m_FakeData stays unset.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ActorLvlsLength == 0)
        return CLRefDataModule.EmptyRow<ActorLvl>();
      // The length check above ensures the vector exists, so the nullable has a value.
      _m_FakeData = _m_RefData.ActorLvls(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this automatically before the first scene loads; it only registers the table,
    /// and no rows exist until Init runs.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ActorLvlTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default, so Count stays 0 and every lookup falls
      // back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The ByteBuffer wraps the byte array, and every row struct read later keeps pointing into
        // it.
        _m_RefData = ActorLvlRefData.GetRootAsActorLvlRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ActorLvl _doc = ActorLvls(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A repeated Id is only logged, not raised as an error, and the later row stays
            // reachable by index alone.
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
