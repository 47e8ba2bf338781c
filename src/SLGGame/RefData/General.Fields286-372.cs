namespace SLGGame.RefData
{

using global::System;
using global::Google.FlatBuffers;

public partial struct General : IFlatbufferObject
{
  public StructGuildFlag? ItemBgGreen { get { int o = __p.__offset(576); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ItemBgBlue { get { int o = __p.__offset(578); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ItemBgPurple { get { int o = __p.__offset(580); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ItemBgOrange { get { int o = __p.__offset(582); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ItemBgRed { get { int o = __p.__offset(584); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ItemBgGold { get { int o = __p.__offset(586); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int EquipLvLimitGreen { get { int o = __p.__offset(588); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitBlue { get { int o = __p.__offset(590); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitPurple { get { int o = __p.__offset(592); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitOrange { get { int o = __p.__offset(594); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitRed { get { int o = __p.__offset(596); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EquipLvLimitGold { get { int o = __p.__offset(598); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DefaultBarrackssoldiers(int j) { int o = __p.__offset(600); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaultBarrackssoldiersLength { get { int o = __p.__offset(600); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaultBarrackssoldiersBytes() { return __p.__vector_as_span<int>(600); }
#else
  public ArraySegment<byte>? GetDefaultBarrackssoldiersBytes() { return __p.__vector_as_arraysegment(600); }
#endif
  public int DefaultBarracksnum(int j) { int o = __p.__offset(602); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int DefaultBarracksnumLength { get { int o = __p.__offset(602); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetDefaultBarracksnumBytes() { return __p.__vector_as_span<int>(602); }
#else
  public ArraySegment<byte>? GetDefaultBarracksnumBytes() { return __p.__vector_as_arraysegment(602); }
#endif
  public int SweepLimit { get { int o = __p.__offset(604); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? BattleMapArena { get { int o = __p.__offset(606); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? BattleMapPlayerCastle { get { int o = __p.__offset(608); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? BattleMapMob { get { int o = __p.__offset(610); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public EnumPassiveEffectType NotRefreshScienceList(int j) { int o = __p.__offset(612); return o != 0 ? (EnumPassiveEffectType)__p.bb.GetInt(__p.__vector(o) + j * 4) : 0; }
  public int NotRefreshScienceListLength { get { int o = __p.__offset(612); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetNotRefreshScienceListBytes() { return __p.__vector_as_span<int>(612); }
#else
  public ArraySegment<byte>? GetNotRefreshScienceListBytes() { return __p.__vector_as_arraysegment(612); }
#endif
  public int FirstSeniorAltarCD { get { int o = __p.__offset(614); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BindGoogleAccountAward { get { int o = __p.__offset(616); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ScoutRange(int j) { int o = __p.__offset(618); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ScoutRangeLength { get { int o = __p.__offset(618); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetScoutRangeBytes() { return __p.__vector_as_span<int>(618); }
#else
  public ArraySegment<byte>? GetScoutRangeBytes() { return __p.__vector_as_arraysegment(618); }
#endif
  public float ScoutSpeed(int j) { int o = __p.__offset(620); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int ScoutSpeedLength { get { int o = __p.__offset(620); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetScoutSpeedBytes() { return __p.__vector_as_span<float>(620); }
#else
  public ArraySegment<byte>? GetScoutSpeedBytes() { return __p.__vector_as_arraysegment(620); }
#endif
  public int ScoutResourceRange(int j) { int o = __p.__offset(622); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ScoutResourceRangeLength { get { int o = __p.__offset(622); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetScoutResourceRangeBytes() { return __p.__vector_as_span<int>(622); }
#else
  public ArraySegment<byte>? GetScoutResourceRangeBytes() { return __p.__vector_as_arraysegment(622); }
#endif
  public int ScoutConsume { get { int o = __p.__offset(624); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int LevelStarReward(int j) { int o = __p.__offset(626); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int LevelStarRewardLength { get { int o = __p.__offset(626); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetLevelStarRewardBytes() { return __p.__vector_as_span<int>(626); }
#else
  public ArraySegment<byte>? GetLevelStarRewardBytes() { return __p.__vector_as_arraysegment(626); }
#endif
  public int CapitalRewardId(int j) { int o = __p.__offset(628); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CapitalRewardIdLength { get { int o = __p.__offset(628); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCapitalRewardIdBytes() { return __p.__vector_as_span<int>(628); }
#else
  public ArraySegment<byte>? GetCapitalRewardIdBytes() { return __p.__vector_as_arraysegment(628); }
#endif
  public int CityRewardId(int j) { int o = __p.__offset(630); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityRewardIdLength { get { int o = __p.__offset(630); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityRewardIdBytes() { return __p.__vector_as_span<int>(630); }
#else
  public ArraySegment<byte>? GetCityRewardIdBytes() { return __p.__vector_as_arraysegment(630); }
#endif
  public int CapitalRewardNum(int j) { int o = __p.__offset(632); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CapitalRewardNumLength { get { int o = __p.__offset(632); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCapitalRewardNumBytes() { return __p.__vector_as_span<int>(632); }
#else
  public ArraySegment<byte>? GetCapitalRewardNumBytes() { return __p.__vector_as_arraysegment(632); }
#endif
  public int CityRewardNum(int j) { int o = __p.__offset(634); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityRewardNumLength { get { int o = __p.__offset(634); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityRewardNumBytes() { return __p.__vector_as_span<int>(634); }
#else
  public ArraySegment<byte>? GetCityRewardNumBytes() { return __p.__vector_as_arraysegment(634); }
#endif
  public int RaidAttackCd { get { int o = __p.__offset(636); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int RaidSafeCd { get { int o = __p.__offset(638); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CityWallCost { get { int o = __p.__offset(640); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CityActivityKingAttack(int j) { int o = __p.__offset(642); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int CityActivityKingAttackLength { get { int o = __p.__offset(642); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetCityActivityKingAttackBytes() { return __p.__vector_as_span<int>(642); }
#else
  public ArraySegment<byte>? GetCityActivityKingAttackBytes() { return __p.__vector_as_arraysegment(642); }
#endif
  public int VisitPer(int j) { int o = __p.__offset(644); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int VisitPerLength { get { int o = __p.__offset(644); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetVisitPerBytes() { return __p.__vector_as_span<int>(644); }
#else
  public ArraySegment<byte>? GetVisitPerBytes() { return __p.__vector_as_arraysegment(644); }
#endif
  public float VisitCityRatio(int j) { int o = __p.__offset(646); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int VisitCityRatioLength { get { int o = __p.__offset(646); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetVisitCityRatioBytes() { return __p.__vector_as_span<float>(646); }
#else
  public ArraySegment<byte>? GetVisitCityRatioBytes() { return __p.__vector_as_arraysegment(646); }
#endif
  public float VisitSeizePer { get { int o = __p.__offset(648); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0; } }
  public int VisitTotalTime { get { int o = __p.__offset(650); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitUpTime { get { int o = __p.__offset(652); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitDailyTime { get { int o = __p.__offset(654); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitResetTime { get { int o = __p.__offset(656); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitBuffTime { get { int o = __p.__offset(658); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitSeizedGroupLimit { get { int o = __p.__offset(660); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int VisitNormalGroupLimit { get { int o = __p.__offset(662); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int NoVisitCityList(int j) { int o = __p.__offset(664); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int NoVisitCityListLength { get { int o = __p.__offset(664); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetNoVisitCityListBytes() { return __p.__vector_as_span<int>(664); }
#else
  public ArraySegment<byte>? GetNoVisitCityListBytes() { return __p.__vector_as_arraysegment(664); }
#endif
  public int FirstHeroCarryRunes(int j) { int o = __p.__offset(666); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int FirstHeroCarryRunesLength { get { int o = __p.__offset(666); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetFirstHeroCarryRunesBytes() { return __p.__vector_as_span<int>(666); }
#else
  public ArraySegment<byte>? GetFirstHeroCarryRunesBytes() { return __p.__vector_as_arraysegment(666); }
#endif
  public int FirstShieldTime { get { int o = __p.__offset(668); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? IconFreeBuildingQueue { get { int o = __p.__offset(670); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int SkipInterfaceTipsNum { get { int o = __p.__offset(672); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapMonsterId { get { int o = __p.__offset(674); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapResourceId { get { int o = __p.__offset(676); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuideGrandMapResourceNum { get { int o = __p.__offset(678); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float GuideGrandMapTaskId(int j) { int o = __p.__offset(680); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int GuideGrandMapTaskIdLength { get { int o = __p.__offset(680); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<float> GetGuideGrandMapTaskIdBytes() { return __p.__vector_as_span<float>(680); }
#else
  public ArraySegment<byte>? GetGuideGrandMapTaskIdBytes() { return __p.__vector_as_arraysegment(680); }
#endif
  public int TutorialVersion { get { int o = __p.__offset(682); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public StructGuildFlag? QueueListIconBuild { get { int o = __p.__offset(684); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconScience { get { int o = __p.__offset(686); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconAstrology { get { int o = __p.__offset(688); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconApparatus { get { int o = __p.__offset(690); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconCure { get { int o = __p.__offset(692); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconSoldierPhysics { get { int o = __p.__offset(694); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconSoldierMagic { get { int o = __p.__offset(696); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconScout { get { int o = __p.__offset(698); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconWallDurability { get { int o = __p.__offset(700); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? QueueListIconMarchAndReturn { get { int o = __p.__offset(702); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? BookMarksIconCommon { get { int o = __p.__offset(704); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? BookMarksIconFriend { get { int o = __p.__offset(706); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? BookMarksIconEnemy { get { int o = __p.__offset(708); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? DreamCityPresidentBestowReward(int j) { int o = __p.__offset(710); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int DreamCityPresidentBestowRewardLength { get { int o = __p.__offset(710); return o != 0 ? __p.__vector_len(o) : 0; } }
  public StructGuildFlag? KingCityPresidentBestowReward(int j) { int o = __p.__offset(712); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int KingCityPresidentBestowRewardLength { get { int o = __p.__offset(712); return o != 0 ? __p.__vector_len(o) : 0; } }
  public string GoogleTranslateKey { get { int o = __p.__offset(714); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetGoogleTranslateKeyBytes() { return __p.__vector_as_span<byte>(714); }
#else
  public ArraySegment<byte>? GetGoogleTranslateKeyBytes() { return __p.__vector_as_arraysegment(714); }
#endif
  public int MainCityFireTime { get { int o = __p.__offset(716); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int FireExtinguishingNeedDiamonds { get { int o = __p.__offset(718); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int OriginVoice { get { int o = __p.__offset(720); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int OriginMusic { get { int o = __p.__offset(722); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public string BugSubmitSignKey { get { int o = __p.__offset(724); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetBugSubmitSignKeyBytes() { return __p.__vector_as_span<byte>(724); }
#else
  public ArraySegment<byte>? GetBugSubmitSignKeyBytes() { return __p.__vector_as_arraysegment(724); }
#endif
  public int UndetectableConditionLv { get { int o = __p.__offset(726); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EnergyPriceList(int j) { int o = __p.__offset(728); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int EnergyPriceListLength { get { int o = __p.__offset(728); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetEnergyPriceListBytes() { return __p.__vector_as_span<int>(728); }
#else
  public ArraySegment<byte>? GetEnergyPriceListBytes() { return __p.__vector_as_arraysegment(728); }
#endif
  public StructGuildFlag? WildMonsterBattleSfx { get { int o = __p.__offset(730); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int BigMapMarchLineSpeed(int j) { int o = __p.__offset(732); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int BigMapMarchLineSpeedLength { get { int o = __p.__offset(732); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetBigMapMarchLineSpeedBytes() { return __p.__vector_as_span<int>(732); }
#else
  public ArraySegment<byte>? GetBigMapMarchLineSpeedBytes() { return __p.__vector_as_arraysegment(732); }
#endif
  public StructGuildFlag? ActivityBuildingPicture { get { int o = __p.__offset(734); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActivityResearchPicture { get { int o = __p.__offset(736); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActivityTrainingPicture { get { int o = __p.__offset(738); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActivityAppResearchPicture { get { int o = __p.__offset(740); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? ActivityAstResearchPicture { get { int o = __p.__offset(742); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int BasicActivitieRankingBasenumber { get { int o = __p.__offset(744); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int OnlineRewardTime(int j) { int o = __p.__offset(746); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int OnlineRewardTimeLength { get { int o = __p.__offset(746); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetOnlineRewardTimeBytes() { return __p.__vector_as_span<int>(746); }
#else
  public ArraySegment<byte>? GetOnlineRewardTimeBytes() { return __p.__vector_as_arraysegment(746); }
#endif
  public int OnlineRewardNormalRewardID(int j) { int o = __p.__offset(748); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int OnlineRewardNormalRewardIDLength { get { int o = __p.__offset(748); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<int> GetOnlineRewardNormalRewardIDBytes() { return __p.__vector_as_span<int>(748); }
#else
  public ArraySegment<byte>? GetOnlineRewardNormalRewardIDBytes() { return __p.__vector_as_arraysegment(748); }
#endif
}


}
