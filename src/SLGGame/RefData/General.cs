namespace SLGGame.RefData
{

using global::System;
using global::Google.FlatBuffers;

public partial struct General : IFlatbufferObject
{
  public float IntellectDamageReductionCoefficient { get { int o = __p.__offset(224); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float StrengthDamageReductionCoefficient { get { int o = __p.__offset(226); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float PhysiqueDamageReductionCoefficient { get { int o = __p.__offset(228); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float RestraintReductionCoefficient { get { int o = __p.__offset(230); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public StructHeroHpCondition? HeroHpCondition(int j) { int o = __p.__offset(232); return o != 0 ? (StructHeroHpCondition?)(new StructHeroHpCondition()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int HeroHpConditionLength { get { int o = __p.__offset(232); return o != 0 ? __p.__vector_len(o) : 0; } }
  public float TestScenceBattleSpeed { get { int o = __p.__offset(234); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float TwiceBattleSpeed { get { int o = __p.__offset(236); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float BlackScreenFreezeTime { get { int o = __p.__offset(238); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int HeroSkilllFlashSfx { get { int o = __p.__offset(240); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int SkillShieldSfx { get { int o = __p.__offset(242); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int TutorialAllyTeam { get { int o = __p.__offset(244); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int TutorialEnemyTeam { get { int o = __p.__offset(246); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int PlayerBuffIdList(int j) { int o = __p.__offset(248); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int PlayerBuffIdListLength { get { int o = __p.__offset(248); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetPlayerBuffIdListBytes() { return __p.__vector_as_span(248); }
#else
  public ArraySegment<byte>? GetPlayerBuffIdListBytes() { return __p.__vector_as_arraysegment(248); }
#endif
  public int FrozenPhysDmgReduction { get { int o = __p.__offset(250); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int PetrifactionMagicDmgReduction { get { int o = __p.__offset(252); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float WallFinalDmgReductionCoefficient { get { int o = __p.__offset(254); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float MagicGunDamageAdditionCoefficient { get { int o = __p.__offset(256); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float RocketCarDamageAdditionCoefficient { get { int o = __p.__offset(258); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int ActorIdToMagicGun { get { int o = __p.__offset(260); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ActorIdToRocketCar { get { int o = __p.__offset(262); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ActorIdToMagicWheel { get { int o = __p.__offset(264); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float HypnosisCompelTime { get { int o = __p.__offset(266); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int DispelSfx { get { int o = __p.__offset(268); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int PurifySfx { get { int o = __p.__offset(270); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BartizanScienceIdList(int j) { int o = __p.__offset(272); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int BartizanScienceIdListLength { get { int o = __p.__offset(272); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetBartizanScienceIdListBytes() { return __p.__vector_as_span(272); }
#else
  public ArraySegment<byte>? GetBartizanScienceIdListBytes() { return __p.__vector_as_arraysegment(272); }
#endif
  public int BartizanActorIdList(int j) { int o = __p.__offset(274); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int BartizanActorIdListLength { get { int o = __p.__offset(274); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetBartizanActorIdListBytes() { return __p.__vector_as_span(274); }
#else
  public ArraySegment<byte>? GetBartizanActorIdListBytes() { return __p.__vector_as_arraysegment(274); }
#endif
  public int InitialBartizanActorId { get { int o = __p.__offset(276); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float AstrologyStartTime { get { int o = __p.__offset(278); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int PurifyEachRoundLevel { get { int o = __p.__offset(280); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int AddAngerByHPPercent { get { int o = __p.__offset(282); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int AddAngerByHPPercentValue { get { int o = __p.__offset(284); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? ActorCampTypeIconMyth { get { int o = __p.__offset(286); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActorCampTypeIconFantasy { get { int o = __p.__offset(288); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActorCampTypeIconHistory { get { int o = __p.__offset(290); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActorCampTypeIconChaos { get { int o = __p.__offset(292); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? TeamIcon { get { int o = __p.__offset(294); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int StratocracySkillUnlockLevel(int j) { int o = __p.__offset(296); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int StratocracySkillUnlockLevelLength { get { int o = __p.__offset(296); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetStratocracySkillUnlockLevelBytes() { return __p.__vector_as_span(296); }
#else
  public ArraySegment<byte>? GetStratocracySkillUnlockLevelBytes() { return __p.__vector_as_arraysegment(296); }
#endif
  public int RePlayerName { get { int o = __p.__offset(298); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public string MasterPassiveEffectSum(int j) { int o = __p.__offset(300); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
  public int MasterPassiveEffectSumLength { get { int o = __p.__offset(300); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int CostReset { get { int o = __p.__offset(302); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int TestActor(int j) { int o = __p.__offset(304); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int TestActorLength { get { int o = __p.__offset(304); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetTestActorBytes() { return __p.__vector_as_span(304); }
#else
  public ArraySegment<byte>? GetTestActorBytes() { return __p.__vector_as_arraysegment(304); }
#endif
  public int TestArmyApparatus { get { int o = __p.__offset(306); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DrummerShopRefreshTime { get { int o = __p.__offset(308); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DrummerShopLuckgift { get { int o = __p.__offset(310); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int MasterNameMin { get { int o = __p.__offset(312); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int MasterNameMax { get { int o = __p.__offset(314); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int RebirthPrice { get { int o = __p.__offset(316); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DwarfRank(int j) { int o = __p.__offset(318); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DwarfRankLength { get { int o = __p.__offset(318); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetDwarfRankBytes() { return __p.__vector_as_span(318); }
#else
  public ArraySegment<byte>? GetDwarfRankBytes() { return __p.__vector_as_arraysegment(318); }
#endif
  public int WingRank(int j) { int o = __p.__offset(320); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int WingRankLength { get { int o = __p.__offset(320); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetWingRankBytes() { return __p.__vector_as_span(320); }
#else
  public ArraySegment<byte>? GetWingRankBytes() { return __p.__vector_as_arraysegment(320); }
#endif
  public int RaiderRank(int j) { int o = __p.__offset(322); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int RaiderRankLength { get { int o = __p.__offset(322); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetRaiderRankBytes() { return __p.__vector_as_span(322); }
#else
  public ArraySegment<byte>? GetRaiderRankBytes() { return __p.__vector_as_arraysegment(322); }
#endif
  public int ArcherRank(int j) { int o = __p.__offset(324); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ArcherRankLength { get { int o = __p.__offset(324); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetArcherRankBytes() { return __p.__vector_as_span(324); }
#else
  public ArraySegment<byte>? GetArcherRankBytes() { return __p.__vector_as_arraysegment(324); }
#endif
  public int WitchRank(int j) { int o = __p.__offset(326); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int WitchRankLength { get { int o = __p.__offset(326); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetWitchRankBytes() { return __p.__vector_as_span(326); }
#else
  public ArraySegment<byte>? GetWitchRankBytes() { return __p.__vector_as_arraysegment(326); }
#endif
  public EnumAttribute DwarfAttribute(int j) { int o = __p.__offset(328); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
  public int DwarfAttributeLength { get { int o = __p.__offset(328); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetDwarfAttributeBytes() { return __p.__vector_as_span(328); }
#else
  public ArraySegment<byte>? GetDwarfAttributeBytes() { return __p.__vector_as_arraysegment(328); }
#endif
  public EnumAttribute WingAttribute(int j) { int o = __p.__offset(330); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
  public int WingAttributeLength { get { int o = __p.__offset(330); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetWingAttributeBytes() { return __p.__vector_as_span(330); }
#else
  public ArraySegment<byte>? GetWingAttributeBytes() { return __p.__vector_as_arraysegment(330); }
#endif
  public EnumAttribute RaiderAttribute(int j) { int o = __p.__offset(332); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
  public int RaiderAttributeLength { get { int o = __p.__offset(332); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetRaiderAttributeBytes() { return __p.__vector_as_span(332); }
#else
  public ArraySegment<byte>? GetRaiderAttributeBytes() { return __p.__vector_as_arraysegment(332); }
#endif
  public EnumAttribute ArcherAttribute(int j) { int o = __p.__offset(334); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
  public int ArcherAttributeLength { get { int o = __p.__offset(334); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetArcherAttributeBytes() { return __p.__vector_as_span(334); }
#else
  public ArraySegment<byte>? GetArcherAttributeBytes() { return __p.__vector_as_arraysegment(334); }
#endif
  public EnumAttribute WithcAttribute(int j) { int o = __p.__offset(336); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
  public int WithcAttributeLength { get { int o = __p.__offset(336); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetWithcAttributeBytes() { return __p.__vector_as_span(336); }
#else
  public ArraySegment<byte>? GetWithcAttributeBytes() { return __p.__vector_as_arraysegment(336); }
#endif
  public int BuildArmsSort(int j) { int o = __p.__offset(338); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int BuildArmsSortLength { get { int o = __p.__offset(338); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetBuildArmsSortBytes() { return __p.__vector_as_span(338); }
#else
  public ArraySegment<byte>? GetBuildArmsSortBytes() { return __p.__vector_as_arraysegment(338); }
#endif
  public StructGuildFlag? SoldierHPIcon { get { int o = __p.__offset(340); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? SoldierPhyAtkIcon { get { int o = __p.__offset(342); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? SoldierMagAtkIcon { get { int o = __p.__offset(344); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? SoldierPhyDefIcon { get { int o = __p.__offset(346); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? SoldierMagDefIcon { get { int o = __p.__offset(348); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? SoldierWeightIcon { get { int o = __p.__offset(350); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int LowPubRefresh(int j) { int o = __p.__offset(352); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int LowPubRefreshLength { get { int o = __p.__offset(352); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetLowPubRefreshBytes() { return __p.__vector_as_span(352); }
#else
  public ArraySegment<byte>? GetLowPubRefreshBytes() { return __p.__vector_as_arraysegment(352); }
#endif
  public int SeniorPubRefresh(int j) { int o = __p.__offset(354); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int SeniorPubRefreshLength { get { int o = __p.__offset(354); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetSeniorPubRefreshBytes() { return __p.__vector_as_span(354); }
#else
  public ArraySegment<byte>? GetSeniorPubRefreshBytes() { return __p.__vector_as_arraysegment(354); }
#endif
  public int PubRefreshCost { get { int o = __p.__offset(356); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? PubStarCondition { get { int o = __p.__offset(358); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public float InitializationMapRegionXmin { get { int o = __p.__offset(360); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float InitializationMapRegionXmax { get { int o = __p.__offset(362); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float InitializationMapRegionYmin { get { int o = __p.__offset(364); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float InitializationMapRegionYmax { get { int o = __p.__offset(366); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int PublicResetTime { get { int o = __p.__offset(368); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int TaskMaxActivity { get { int o = __p.__offset(370); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int Arena1ChallengeNum { get { int o = __p.__offset(372); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int Arena1BuyNum { get { int o = __p.__offset(374); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int Arena1Price { get { int o = __p.__offset(376); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int Arena1RewardTimes(int j) { int o = __p.__offset(378); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int Arena1RewardTimesLength { get { int o = __p.__offset(378); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetArena1RewardTimesBytes() { return __p.__vector_as_span(378); }
#else
  public ArraySegment<byte>? GetArena1RewardTimesBytes() { return __p.__vector_as_arraysegment(378); }
#endif
  public float WoundedSoldiersPercent { get { int o = __p.__offset(380); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int CastleRank(int j) { int o = __p.__offset(382); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CastleRankLength { get { int o = __p.__offset(382); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetCastleRankBytes() { return __p.__vector_as_span(382); }
#else
  public ArraySegment<byte>? GetCastleRankBytes() { return __p.__vector_as_arraysegment(382); }
#endif
  public int TowerLevel(int j) { int o = __p.__offset(384); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int TowerLevelLength { get { int o = __p.__offset(384); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetTowerLevelBytes() { return __p.__vector_as_span(384); }
#else
  public ArraySegment<byte>? GetTowerLevelBytes() { return __p.__vector_as_arraysegment(384); }
#endif
  public float BloodChangeSpeed { get { int o = __p.__offset(386); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public StructGuildFlag? ShieldSfx { get { int o = __p.__offset(388); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int AstrologyUnlockLevel(int j) { int o = __p.__offset(390); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int AstrologyUnlockLevelLength { get { int o = __p.__offset(390); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<byte> GetAstrologyUnlockLevelBytes() { return __p.__vector_as_span(390); }
#else
  public ArraySegment<byte>? GetAstrologyUnlockLevelBytes() { return __p.__vector_as_arraysegment(390); }
#endif
  public float PowerCalK { get { int o = __p.__offset(392); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int PowerCalP { get { int o = __p.__offset(394); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DungeonBattleTime { get { int o = __p.__offset(396); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? BuildingIdleSfx { get { int o = __p.__offset(398); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? PlayerCityShieldSfx { get { int o = __p.__offset(400); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int RankingListNeedIntegral { get { int o = __p.__offset(402); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? RankIcon1 { get { int o = __p.__offset(404); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankIcon2 { get { int o = __p.__offset(406); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankIcon3 { get { int o = __p.__offset(408); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankRewardIcon1 { get { int o = __p.__offset(410); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankRewardIcon2 { get { int o = __p.__offset(412); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankRewardIcon3 { get { int o = __p.__offset(414); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? RankRewardIcon4 { get { int o = __p.__offset(416); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
}

}
