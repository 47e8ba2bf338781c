/*
 * Static helpers that write fields 66 through 161 of the General table into a FlatBufferBuilder,
 * each placing a scalar, an inline struct or a vector offset into its fixed slot. Scalars go
 * straight into the open table. Vectors are built out of line first, with a Create…Vector helper
 * or with a Start…Vector call followed by manual element writes and EndVector. The returned
 * VectorOffset is then passed to the matching Add method. The builder cannot nest objects, so
 * every vector and string must be finished before the table is started, and every Add call must
 * come between the table's start and end.
 */
namespace SLGGame.RefData
{

using global::System;
using global::Google.FlatBuffers;

public partial struct General : IFlatbufferObject
{
  /// <summary>
  /// Slot 66 maps to vtable byte offset 4 + 2 × 66 = 136, which is where a reader looks for this
  /// int. The third argument, 0, is the schema default: when guildHelpRewardLimit is 0 the builder
  /// writes nothing unless its ForceDefaults is on, and a reader still gets 0. Passing 0 and not
  /// calling this method at all therefore produce the same reading.
  /// </summary>
  public static void AddGuildHelpRewardLimit(FlatBufferBuilder builder, int guildHelpRewardLimit) { builder.AddInt(66, guildHelpRewardLimit, 0); }
  public static void AddGuildHelpRewardOnce(FlatBufferBuilder builder, int guildHelpRewardOnce) { builder.AddInt(67, guildHelpRewardOnce, 0); }
  /// <summary>
  /// Each scalar setter fills only its own slot, so calls for slots 66–73 may come in any order
  /// while the table is open. Calling the same setter twice overwrites the slot's recorded position
  /// with the later value.
  /// </summary>
  public static void AddLetterStoreLimit(FlatBufferBuilder builder, int letterStoreLimit) { builder.AddInt(68, letterStoreLimit, 0); }
  public static void AddPlayerStoreLimit(FlatBufferBuilder builder, int playerStoreLimit) { builder.AddInt(69, playerStoreLimit, 0); }
  public static void AddMailTitleLimit(FlatBufferBuilder builder, int mailTitleLimit) { builder.AddInt(70, mailTitleLimit, 0); }
  public static void AddMailCharacterLimit(FlatBufferBuilder builder, int mailCharacterLimit) { builder.AddInt(71, mailCharacterLimit, 0); }
  public static void AddMailRowLimit(FlatBufferBuilder builder, int mailRowLimit) { builder.AddInt(72, mailRowLimit, 0); }
  public static void AddProsperityRestoreSpeed(FlatBufferBuilder builder, int prosperityRestoreSpeed) { builder.AddInt(73, prosperityRestoreSpeed, 0); }
  /// <summary>
  /// Takes the offset returned by CreateProsperityLimitListVector, or by EndVector after
  /// StartProsperityLimitListVector. A default VectorOffset has Value 0, which equals the default,
  /// so nothing is written and readers see the field as absent rather than as an empty list.
  /// </summary>
  public static void AddProsperityLimitList(FlatBufferBuilder builder, VectorOffset prosperityLimitListOffset) { builder.AddOffset(74, prosperityLimitListOffset.Value, 0); }
  /// <summary>
  /// Builds a length-prefixed vector of 4-byte ints aligned to 4. The builder fills its buffer from
  /// the end toward the front, so the loop pushes elements last to first: for data {10, 20, 30} it
  /// adds 30, then 20, then 10, and 10 reads back at index 0. An empty array still yields a valid
  /// zero-length vector with a non-zero offset. A null array throws on data.Length before anything
  /// is written.
  /// </summary>
  public static VectorOffset CreateProsperityLimitListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  /// <summary>
  /// Manual alternative to the Create helper. After this call the caller must add exactly numElems
  /// ints with AddInt in reverse order, then call EndVector to get the VectorOffset. No other
  /// object may be started in between.
  /// </summary>
  public static void StartProsperityLimitListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddProsperityLimitBonusList(FlatBufferBuilder builder, VectorOffset prosperityLimitBonusListOffset) { builder.AddOffset(75, prosperityLimitBonusListOffset.Value, 0); }
  public static VectorOffset CreateProsperityLimitBonusListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartProsperityLimitBonusListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHeroAngerMaxValue(FlatBufferBuilder builder, int heroAngerMaxValue) { builder.AddInt(76, heroAngerMaxValue, 0); }
  /// <summary>
  /// Float fields are compared against the default 0.0, so an exact 0 is dropped and reads back as
  /// 0. Any other value, including a very small one, is stored as a 4-byte float.
  /// </summary>
  public static void AddProsperityCostFix(FlatBufferBuilder builder, float prosperityCostFix) { builder.AddFloat(77, prosperityCostFix, 0.0); }
  public static void AddProsperityPerList(FlatBufferBuilder builder, VectorOffset prosperityPerListOffset) { builder.AddOffset(78, prosperityPerListOffset.Value, 0); }
  public static VectorOffset CreateProsperityPerListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartProsperityPerListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddProsperityPerPunishmentList(FlatBufferBuilder builder, VectorOffset prosperityPerPunishmentListOffset) { builder.AddOffset(79, prosperityPerPunishmentListOffset.Value, 0); }
  public static VectorOffset CreateProsperityPerPunishmentListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartProsperityPerPunishmentListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// The buffshop vectors in slots 80 and 81 follow the same two-step pattern as the prosperity
  /// lists. Build the vector before the table, then pass its offset here while the table is open.
  /// </summary>
  public static void AddBuffshopBattle(FlatBufferBuilder builder, VectorOffset buffshopBattleOffset) { builder.AddOffset(80, buffshopBattleOffset.Value, 0); }
  public static VectorOffset CreateBuffshopBattleVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartBuffshopBattleVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddBuffshopResource(FlatBufferBuilder builder, VectorOffset buffshopResourceOffset) { builder.AddOffset(81, buffshopResourceOffset.Value, 0); }
  public static VectorOffset CreateBuffshopResourceVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartBuffshopResourceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddOrdnanceUnlockLevel(FlatBufferBuilder builder, int ordnanceUnlockLevel) { builder.AddInt(82, ordnanceUnlockLevel, 0); }
  public static void AddCollegeScienceUnlockLevel(FlatBufferBuilder builder, VectorOffset collegeScienceUnlockLevelOffset) { builder.AddOffset(83, collegeScienceUnlockLevelOffset.Value, 0); }
  /// <summary>
  /// Unlike the int lists, this field has only a Start helper, with 8-byte elements at 4-byte
  /// alignment, so each element is an 8-byte inline value. The caller writes each element's bytes
  /// itself, last element first, then calls EndVector and passes the result to
  /// AddCollegeScienceUnlockLevel.
  /// </summary>
  public static void StartCollegeScienceUnlockLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddCityTypeProtectTime(FlatBufferBuilder builder, VectorOffset cityTypeProtectTimeOffset) { builder.AddOffset(84, cityTypeProtectTimeOffset.Value, 0); }
  /// <summary>
  /// Same 8-byte-element layout as the college science vector. StartVector aligns the buffer so
  /// numElems × 8 bytes can follow the length prefix; for example, 3 elements need 24 bytes of
  /// element data.
  /// </summary>
  public static void StartCityTypeProtectTimeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddGuildMaxLevel(FlatBufferBuilder builder, int guildMaxLevel) { builder.AddInt(85, guildMaxLevel, 0); }
  /// <summary>
  /// The world chat level and time in slots 86 and 87 are independent ints. This code does not
  /// relate or range-check them, so a negative value is stored exactly as given.
  /// </summary>
  public static void AddWorldChatLevel(FlatBufferBuilder builder, int worldChatLevel) { builder.AddInt(86, worldChatLevel, 0); }
  public static void AddWorldChatTime(FlatBufferBuilder builder, int worldChatTime) { builder.AddInt(87, worldChatTime, 0); }
  public static void AddBalckListLimit(FlatBufferBuilder builder, int balckListLimit) { builder.AddInt(88, balckListLimit, 0); }
  public static void AddChatRowLimit(FlatBufferBuilder builder, int chatRowLimit) { builder.AddInt(89, chatRowLimit, 0); }
  public static void AddEmojiIcon(FlatBufferBuilder builder, VectorOffset emojiIconOffset) { builder.AddOffset(90, emojiIconOffset.Value, 0); }
  /// <summary>
  /// Emoji icons also use hand-written 8-byte elements. The count given here becomes the vector's
  /// length prefix when EndVector runs, so it must match the number of elements actually written,
  /// or readers will walk past or short of the data.
  /// </summary>
  public static void StartEmojiIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddEmojiNum(FlatBufferBuilder builder, int emojiNum) { builder.AddInt(91, emojiNum, 0); }
  public static void AddHeroExpPram(FlatBufferBuilder builder, VectorOffset heroExpPramOffset) { builder.AddOffset(92, heroExpPramOffset.Value, 0); }
  /// <summary>
  /// The helper keeps the caller's array order, so data[0] is element 0 for the reader. The loop
  /// writes every element as given, without sorting or removing duplicates.
  /// </summary>
  public static VectorOffset CreateHeroExpPramVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartHeroExpPramVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddLevelGoldPram(FlatBufferBuilder builder, VectorOffset levelGoldPramOffset) { builder.AddOffset(93, levelGoldPramOffset.Value, 0); }
  public static VectorOffset CreateLevelGoldPramVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartLevelGoldPramVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// HeroExpPram2 occupies its own slot, 94, which is separate from slot 92. Filling one leaves the
  /// other absent unless it is added as well.
  /// </summary>
  public static void AddHeroExpPram2(FlatBufferBuilder builder, VectorOffset heroExpPram2Offset) { builder.AddOffset(94, heroExpPram2Offset.Value, 0); }
  public static VectorOffset CreateHeroExpPram2Vector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartHeroExpPram2Vector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddRefreshPrice(FlatBufferBuilder builder, VectorOffset refreshPriceOffset) { builder.AddOffset(95, refreshPriceOffset.Value, 0); }
  public static VectorOffset CreateRefreshPriceVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartRefreshPriceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Slots 96–99 are plain ints with default 0. Setting any of them to 0 leaves the field out of
  /// the buffer.
  /// </summary>
  public static void AddMarchSpeedUp(FlatBufferBuilder builder, int marchSpeedUp) { builder.AddInt(96, marchSpeedUp, 0); }
  public static void AddCurrentMaxHeroLevel(FlatBufferBuilder builder, int currentMaxHeroLevel) { builder.AddInt(97, currentMaxHeroLevel, 0); }
  public static void AddCurrentMaxHeroStar(FlatBufferBuilder builder, int currentMaxHeroStar) { builder.AddInt(98, currentMaxHeroStar, 0); }
  public static void AddCurrentMaxHeroRank(FlatBufferBuilder builder, int currentMaxHeroRank) { builder.AddInt(99, currentMaxHeroRank, 0); }
  /// <summary>
  /// Slot numbers keep rising by one per field, so slot n still maps to vtable offset 4 + 2n; for
  /// example, slot 100 maps to offset 204.
  /// </summary>
  public static void AddStratocracySkillLimitByRank(FlatBufferBuilder builder, VectorOffset stratocracySkillLimitByRankOffset) { builder.AddOffset(100, stratocracySkillLimitByRankOffset.Value, 0); }
  public static VectorOffset CreateStratocracySkillLimitByRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartStratocracySkillLimitByRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// The battle tuning floats in slots 101–113 are independent scalars. Each is skipped at 0.0, so
  /// a coefficient that is truly zero cannot be told apart from an unset one when read.
  /// </summary>
  public static void AddForceDisplacementParameter(FlatBufferBuilder builder, float forceDisplacementParameter) { builder.AddFloat(101, forceDisplacementParameter, 0.0); }
  public static void AddForceIndexParameter(FlatBufferBuilder builder, float forceIndexParameter) { builder.AddFloat(102, forceIndexParameter, 0.0); }
  public static void AddForceSlopeParameter(FlatBufferBuilder builder, float forceSlopeParameter) { builder.AddFloat(103, forceSlopeParameter, 0.0); }
  public static void AddAttackCorrectionParameter(FlatBufferBuilder builder, float attackCorrectionParameter) { builder.AddFloat(104, attackCorrectionParameter, 0.0); }
  public static void AddDefenceCorrectionParameter(FlatBufferBuilder builder, float defenceCorrectionParameter) { builder.AddFloat(105, defenceCorrectionParameter, 0.0); }
  public static void AddDamageCorrectionParameter(FlatBufferBuilder builder, float damageCorrectionParameter) { builder.AddFloat(106, damageCorrectionParameter, 0.0); }
  public static void AddIntellectDamageAdditionCoefficient(FlatBufferBuilder builder, float intellectDamageAdditionCoefficient) { builder.AddFloat(107, intellectDamageAdditionCoefficient, 0.0); }
  public static void AddStrengthDamageAdditionCoefficient(FlatBufferBuilder builder, float strengthDamageAdditionCoefficient) { builder.AddFloat(108, strengthDamageAdditionCoefficient, 0.0); }
  public static void AddPhysiqueDamageAdditionCoefficient(FlatBufferBuilder builder, float physiqueDamageAdditionCoefficient) { builder.AddFloat(109, physiqueDamageAdditionCoefficient, 0.0); }
  public static void AddIntellectDamageReductionCoefficient(FlatBufferBuilder builder, float intellectDamageReductionCoefficient) { builder.AddFloat(110, intellectDamageReductionCoefficient, 0.0); }
  public static void AddStrengthDamageReductionCoefficient(FlatBufferBuilder builder, float strengthDamageReductionCoefficient) { builder.AddFloat(111, strengthDamageReductionCoefficient, 0.0); }
  public static void AddPhysiqueDamageReductionCoefficient(FlatBufferBuilder builder, float physiqueDamageReductionCoefficient) { builder.AddFloat(112, physiqueDamageReductionCoefficient, 0.0); }
  public static void AddRestraintReductionCoefficient(FlatBufferBuilder builder, float RestraintReductionCoefficient) { builder.AddFloat(113, RestraintReductionCoefficient, 0.0); }
  public static void AddHeroHpCondition(FlatBufferBuilder builder, VectorOffset HeroHpConditionOffset) { builder.AddOffset(114, HeroHpConditionOffset.Value, 0); }
  /// <summary>
  /// HeroHpCondition uses the 8-byte-element pattern with no Create helper. Build it before the
  /// table is started, then pass its offset to AddHeroHpCondition.
  /// </summary>
  public static void StartHeroHpConditionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddTestScenceBattleSpeed(FlatBufferBuilder builder, float TestScenceBattleSpeed) { builder.AddFloat(115, TestScenceBattleSpeed, 0.0); }
  public static void AddTwiceBattleSpeed(FlatBufferBuilder builder, float TwiceBattleSpeed) { builder.AddFloat(116, TwiceBattleSpeed, 0.0); }
  public static void AddBlackScreenFreezeTime(FlatBufferBuilder builder, float BlackScreenFreezeTime) { builder.AddFloat(117, BlackScreenFreezeTime, 0.0); }
  /// <summary>
  /// Sfx and team ids such as this one are stored as raw ints. The builder does not check that the
  /// id refers to any other record.
  /// </summary>
  public static void AddHeroSkilllFlashSfx(FlatBufferBuilder builder, int HeroSkilllFlashSfx) { builder.AddInt(118, HeroSkilllFlashSfx, 0); }
  public static void AddSkillShieldSfx(FlatBufferBuilder builder, int SkillShieldSfx) { builder.AddInt(119, SkillShieldSfx, 0); }
  public static void AddTutorialAllyTeam(FlatBufferBuilder builder, int TutorialAllyTeam) { builder.AddInt(120, TutorialAllyTeam, 0); }
  public static void AddTutorialEnemyTeam(FlatBufferBuilder builder, int TutorialEnemyTeam) { builder.AddInt(121, TutorialEnemyTeam, 0); }
  public static void AddPlayerBuffIdList(FlatBufferBuilder builder, VectorOffset PlayerBuffIdListOffset) { builder.AddOffset(122, PlayerBuffIdListOffset.Value, 0); }
  /// <summary>
  /// Player buff ids are written in the order given. Duplicates are kept, because the loop writes
  /// every element without filtering.
  /// </summary>
  public static VectorOffset CreatePlayerBuffIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartPlayerBuffIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Slots 123 and 124 store ints, while the neighbouring coefficients in slots 125–127 store
  /// floats. Passing a fractional value here requires the caller to convert it to int first.
  /// </summary>
  public static void AddFrozenPhysDmgReduction(FlatBufferBuilder builder, int FrozenPhysDmgReduction) { builder.AddInt(123, FrozenPhysDmgReduction, 0); }
  public static void AddPetrifactionMagicDmgReduction(FlatBufferBuilder builder, int PetrifactionMagicDmgReduction) { builder.AddInt(124, PetrifactionMagicDmgReduction, 0); }
  public static void AddWallFinalDmgReductionCoefficient(FlatBufferBuilder builder, float WallFinalDmgReductionCoefficient) { builder.AddFloat(125, WallFinalDmgReductionCoefficient, 0.0); }
  public static void AddMagicGunDamageAdditionCoefficient(FlatBufferBuilder builder, float MagicGunDamageAdditionCoefficient) { builder.AddFloat(126, MagicGunDamageAdditionCoefficient, 0.0); }
  public static void AddRocketCarDamageAdditionCoefficient(FlatBufferBuilder builder, float RocketCarDamageAdditionCoefficient) { builder.AddFloat(127, RocketCarDamageAdditionCoefficient, 0.0); }
  public static void AddActorIdToMagicGun(FlatBufferBuilder builder, int ActorIdToMagicGun) { builder.AddInt(128, ActorIdToMagicGun, 0); }
  public static void AddActorIdToRocketCar(FlatBufferBuilder builder, int ActorIdToRocketCar) { builder.AddInt(129, ActorIdToRocketCar, 0); }
  public static void AddActorIdToMagicWheel(FlatBufferBuilder builder, int ActorIdToMagicWheel) { builder.AddInt(130, ActorIdToMagicWheel, 0); }
  public static void AddHypnosisCompelTime(FlatBufferBuilder builder, float HypnosisCompelTime) { builder.AddFloat(131, HypnosisCompelTime, 0.0); }
  public static void AddDispelSfx(FlatBufferBuilder builder, int DispelSfx) { builder.AddInt(132, DispelSfx, 0); }
  public static void AddPurifySfx(FlatBufferBuilder builder, int PurifySfx) { builder.AddInt(133, PurifySfx, 0); }
  /// <summary>
  /// The two bartizan lists are separate vectors, and nothing here ties their lengths together.
  /// Each one can be present, empty or absent on its own.
  /// </summary>
  public static void AddBartizanScienceIdList(FlatBufferBuilder builder, VectorOffset BartizanScienceIdListOffset) { builder.AddOffset(134, BartizanScienceIdListOffset.Value, 0); }
  public static VectorOffset CreateBartizanScienceIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartBartizanScienceIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddBartizanActorIdList(FlatBufferBuilder builder, VectorOffset BartizanActorIdListOffset) { builder.AddOffset(135, BartizanActorIdListOffset.Value, 0); }
  public static VectorOffset CreateBartizanActorIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartBartizanActorIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Slots 136–140 are scalars with default 0 or 0.0. Values equal to the default are omitted, as
  /// with every other scalar here.
  /// </summary>
  public static void AddInitialBartizanActorId(FlatBufferBuilder builder, int InitialBartizanActorId) { builder.AddInt(136, InitialBartizanActorId, 0); }
  public static void AddAstrologyStartTime(FlatBufferBuilder builder, float AstrologyStartTime) { builder.AddFloat(137, AstrologyStartTime, 0.0); }
  public static void AddPurifyEachRoundLevel(FlatBufferBuilder builder, int PurifyEachRoundLevel) { builder.AddInt(138, PurifyEachRoundLevel, 0); }
  public static void AddAddAngerByHPPercent(FlatBufferBuilder builder, int AddAngerByHPPercent) { builder.AddInt(139, AddAngerByHPPercent, 0); }
  public static void AddAddAngerByHPPercentValue(FlatBufferBuilder builder, int AddAngerByHPPercentValue) { builder.AddInt(140, AddAngerByHPPercentValue, 0); }
  /// <summary>
  /// Struct fields are written inline in the table rather than referenced by offset. The
  /// StructGuildFlag must be created immediately before this call, with nothing else added in
  /// between, because the builder checks that the offset equals its current position and throws if
  /// it does not. An offset of 0 equals the default and is skipped without that check.
  /// </summary>
  public static void AddActorCampTypeIconMyth(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconMythOffset) { builder.AddStruct(141, ActorCampTypeIconMythOffset.Value, 0); }
  public static void AddActorCampTypeIconFantasy(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconFantasyOffset) { builder.AddStruct(142, ActorCampTypeIconFantasyOffset.Value, 0); }
  public static void AddActorCampTypeIconHistory(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconHistoryOffset) { builder.AddStruct(143, ActorCampTypeIconHistoryOffset.Value, 0); }
  public static void AddActorCampTypeIconChaos(FlatBufferBuilder builder, Offset<StructGuildFlag> ActorCampTypeIconChaosOffset) { builder.AddStruct(144, ActorCampTypeIconChaosOffset.Value, 0); }
  /// <summary>
  /// Each of slots 141–145 holds its own inline struct, so each StructGuildFlag must be created
  /// right before its own Add call. Creating several structs first and adding them afterwards fails
  /// the inline check on every one except the last.
  /// </summary>
  public static void AddTeamIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> TeamIconOffset) { builder.AddStruct(145, TeamIconOffset.Value, 0); }
  public static void AddStratocracySkillUnlockLevel(FlatBufferBuilder builder, VectorOffset stratocracySkillUnlockLevelOffset) { builder.AddOffset(146, stratocracySkillUnlockLevelOffset.Value, 0); }
  /// <summary>
  /// Slot 146 is a field separate from slot 100 and has its own vector. It is built the same way:
  /// elements pushed last to first, then EndVector.
  /// </summary>
  public static VectorOffset CreateStratocracySkillUnlockLevelVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartStratocracySkillUnlockLevelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// RePlayerName is stored as a plain int in slot 147, not as a string offset.
  /// </summary>
  public static void AddRePlayerName(FlatBufferBuilder builder, int RePlayerName) { builder.AddInt(147, RePlayerName, 0); }
  public static void AddMasterPassiveEffectSum(FlatBufferBuilder builder, VectorOffset MasterPassiveEffectSumOffset) { builder.AddOffset(148, MasterPassiveEffectSumOffset.Value, 0); }
  /// <summary>
  /// Builds a vector of string offsets. Each string must already exist, created with the builder's
  /// CreateString before this call, because StartVector opens an object and nothing may be created
  /// inside it. AddOffset turns each absolute string offset into a relative one as it writes.
  /// Elements are again pushed last to first, so data[0] reads back as element 0.
  /// </summary>
  public static VectorOffset CreateMasterPassiveEffectSumVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// Manual form: after this call, add numElems string offsets with AddOffset in reverse order,
  /// then call EndVector.
  /// </summary>
  public static void StartMasterPassiveEffectSumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddCostReset(FlatBufferBuilder builder, int CostReset) { builder.AddInt(149, CostReset, 0); }
  public static void AddTestActor(FlatBufferBuilder builder, VectorOffset testActorOffset) { builder.AddOffset(150, testActorOffset.Value, 0); }
  /// <summary>
  /// Same int-vector pattern: for data {4, 9} it adds 9, then 4, and EndVector writes the length 2.
  /// </summary>
  public static VectorOffset CreateTestActorVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartTestActorVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddTestArmyApparatus(FlatBufferBuilder builder, int testArmyApparatus) { builder.AddInt(151, testArmyApparatus, 0); }
  public static void AddDrummerShopRefreshTime(FlatBufferBuilder builder, int drummerShopRefreshTime) { builder.AddInt(152, drummerShopRefreshTime, 0); }
  public static void AddDrummerShopLuckgift(FlatBufferBuilder builder, int drummerShopLuckgift) { builder.AddInt(153, drummerShopLuckgift, 0); }
  /// <summary>
  /// MasterNameMin and MasterNameMax are separate ints. This code does not check that the minimum
  /// is at most the maximum.
  /// </summary>
  public static void AddMasterNameMin(FlatBufferBuilder builder, int MasterNameMin) { builder.AddInt(154, MasterNameMin, 0); }
  public static void AddMasterNameMax(FlatBufferBuilder builder, int MasterNameMax) { builder.AddInt(155, MasterNameMax, 0); }
  public static void AddRebirthPrice(FlatBufferBuilder builder, int RebirthPrice) { builder.AddInt(156, RebirthPrice, 0); }
  /// <summary>
  /// The dwarf, wing, raider, archer and witch rank lists in slots 157–161 share one shape: an int
  /// vector built first and then attached by slot.
  /// </summary>
  public static void AddDwarfRank(FlatBufferBuilder builder, VectorOffset DwarfRankOffset) { builder.AddOffset(157, DwarfRankOffset.Value, 0); }
  public static VectorOffset CreateDwarfRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartDwarfRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddWingRank(FlatBufferBuilder builder, VectorOffset WingRankOffset) { builder.AddOffset(158, WingRankOffset.Value, 0); }
  public static VectorOffset CreateWingRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartWingRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddRaiderRank(FlatBufferBuilder builder, VectorOffset RaiderRankOffset) { builder.AddOffset(159, RaiderRankOffset.Value, 0); }
  public static VectorOffset CreateRaiderRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartRaiderRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddArcherRank(FlatBufferBuilder builder, VectorOffset ArcherRankOffset) { builder.AddOffset(160, ArcherRankOffset.Value, 0); }
  public static VectorOffset CreateArcherRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartArcherRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Slot 161 sits at vtable offset 4 + 2 × 161 = 326. The table must have been started with room
  /// for at least 162 fields, or the builder's vtable has no entry for this slot.
  /// </summary>
  public static void AddWitchRank(FlatBufferBuilder builder, VectorOffset WitchRankOffset) { builder.AddOffset(161, WitchRankOffset.Value, 0); }
  /// <summary>
  /// For {5, 7} this calls StartVector(4, 2, 4), adds 7 and then 5, and EndVector writes the length
  /// 2. The returned offset is then passed to AddWitchRank while the table is open.
  /// </summary>
  public static VectorOffset CreateWitchRankVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
}

}
