/*
 * Static helpers write fields 267 through 362 of the General table into a FlatBufferBuilder. Add
 * methods put a scalar, inline struct, string offset or vector offset into a fixed vtable slot.
 * Create methods copy a managed array into a new vector and return its offset. Start methods open
 * a vector that the caller fills. Vectors and strings must be finished before the table is
 * started, each struct is serialized inline right before its Add call, and all Add calls run while
 * the table is open. A value equal to its default of 0 is not written unless the builder forces
 * defaults.
 */
namespace SLGGame.RefData
{
using Google.FlatBuffers;

public partial struct General : IFlatbufferObject
{
  /// <summary>
  /// Slot 267 is written only when the struct offset differs from 0. The StructGuildFlag must be
  /// serialized inline just before this call, while the General table is open, because the builder
  /// rejects a struct offset that is not its current write position. Every
  /// Offset&lt;StructGuildFlag&gt; adder in this file follows the same rule.
  /// </summary>
  public static void AddHeroLvBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgRedOffset) { builder.AddStruct(267, HeroLvBgRedOffset.Value, 0); }
  public static void AddHeroLvBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgGoldOffset) { builder.AddStruct(268, HeroLvBgGoldOffset.Value, 0); }
  public static void AddItemFrameWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameWhiteOffset) { builder.AddStruct(269, ItemFrameWhiteOffset.Value, 0); }
  public static void AddItemFrameGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameGreenOffset) { builder.AddStruct(270, ItemFrameGreenOffset.Value, 0); }
  public static void AddItemFrameBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameBlueOffset) { builder.AddStruct(271, ItemFrameBlueOffset.Value, 0); }
  public static void AddItemFramePurple(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFramePurpleOffset) { builder.AddStruct(272, ItemFramePurpleOffset.Value, 0); }
  public static void AddItemFrameOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameOrangeOffset) { builder.AddStruct(273, ItemFrameOrangeOffset.Value, 0); }
  public static void AddItemFrameRed(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameRedOffset) { builder.AddStruct(274, ItemFrameRedOffset.Value, 0); }
  public static void AddItemFrameGold(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemFrameGoldOffset) { builder.AddStruct(275, ItemFrameGoldOffset.Value, 0); }
  /// <summary>
  /// Boxreward01 to Boxreward05 fill consecutive slots 276 to 280. Readers look up the slot index,
  /// not the method name, so renumbering any of them makes existing buffers return another field's
  /// data.
  /// </summary>
  public static void AddBoxreward01(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward01Offset) { builder.AddStruct(276, Boxreward01Offset.Value, 0); }
  public static void AddBoxreward02(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward02Offset) { builder.AddStruct(277, Boxreward02Offset.Value, 0); }
  public static void AddBoxreward03(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward03Offset) { builder.AddStruct(278, Boxreward03Offset.Value, 0); }
  public static void AddBoxreward04(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward04Offset) { builder.AddStruct(279, Boxreward04Offset.Value, 0); }
  public static void AddBoxreward05(FlatBufferBuilder builder, Offset<StructGuildFlag> Boxreward05Offset) { builder.AddStruct(280, Boxreward05Offset.Value, 0); }
  /// <summary>
  /// Charmbuff and the three buff adders after it fill slots 281 to 284. The parameter casing
  /// differs between them, but each one stores an inline struct the same way.
  /// </summary>
  public static void AddCharmbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> CharmbuffOffset) { builder.AddStruct(281, CharmbuffOffset.Value, 0); }
  public static void AddStrengthbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> strengthbuffOffset) { builder.AddStruct(282, strengthbuffOffset.Value, 0); }
  public static void AddIntellectbuff(FlatBufferBuilder builder, Offset<StructGuildFlag> intellectbuffOffset) { builder.AddStruct(283, intellectbuffOffset.Value, 0); }
  public static void AddPhysiquebuff(FlatBufferBuilder builder, Offset<StructGuildFlag> physiquebuffOffset) { builder.AddStruct(284, physiquebuffOffset.Value, 0); }
  /// <summary>
  /// The ItemBg adders in slots 285 to 291 follow the same colour order as the ItemFrame adders in
  /// slots 269 to 275. Keeping the two runs aligned is a matter of slot numbers only; the code does
  /// not link them.
  /// </summary>
  public static void AddItemBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgWhiteOffset) { builder.AddStruct(285, ItemBgWhiteOffset.Value, 0); }
  public static void AddItemBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgGreenOffset) { builder.AddStruct(286, ItemBgGreenOffset.Value, 0); }
  public static void AddItemBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgBlueOffset) { builder.AddStruct(287, ItemBgBlueOffset.Value, 0); }
  public static void AddItemBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgPurpleOffset) { builder.AddStruct(288, ItemBgPurpleOffset.Value, 0); }
  public static void AddItemBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgOrangeOffset) { builder.AddStruct(289, ItemBgOrangeOffset.Value, 0); }
  public static void AddItemBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgRedOffset) { builder.AddStruct(290, ItemBgRedOffset.Value, 0); }
  public static void AddItemBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> ItemBgGoldOffset) { builder.AddStruct(291, ItemBgGoldOffset.Value, 0); }
  /// <summary>
  /// AddInt skips the write when the value equals the default 0, so a limit of 0 leaves slot 292
  /// absent and cannot be told apart from an unset field. Any other value, including a negative
  /// one, is stored as is.
  /// </summary>
  public static void AddEquipLvLimitGreen(FlatBufferBuilder builder, int EquipLvLimitGreen) { builder.AddInt(292, EquipLvLimitGreen, 0); }
  public static void AddEquipLvLimitBlue(FlatBufferBuilder builder, int EquipLvLimitBlue) { builder.AddInt(293, EquipLvLimitBlue, 0); }
  public static void AddEquipLvLimitPurple(FlatBufferBuilder builder, int EquipLvLimitPurple) { builder.AddInt(294, EquipLvLimitPurple, 0); }
  public static void AddEquipLvLimitOrange(FlatBufferBuilder builder, int EquipLvLimitOrange) { builder.AddInt(295, EquipLvLimitOrange, 0); }
  public static void AddEquipLvLimitRed(FlatBufferBuilder builder, int EquipLvLimitRed) { builder.AddInt(296, EquipLvLimitRed, 0); }
  public static void AddEquipLvLimitGold(FlatBufferBuilder builder, int EquipLvLimitGold) { builder.AddInt(297, EquipLvLimitGold, 0); }
  /// <summary>
  /// The offset must come from a Create or Start/EndVector call that finished before the General
  /// table was started, because the builder refuses to build a vector while a table is open.
  /// Passing the default offset 0 leaves slot 298 absent.
  /// </summary>
  public static void AddDefaultBarrackssoldiers(FlatBufferBuilder builder, VectorOffset DefaultBarrackssoldiersOffset) { builder.AddOffset(298, DefaultBarrackssoldiersOffset.Value, 0); }
  /// <summary>
  /// The builder fills its buffer from the back, so looping from the last index keeps the original
  /// order. For example, data {5,7,9} pushes 9, then 7, then 5, and reader index 0 yields 5. An
  /// empty array still produces a zero-length vector, which is not the same as an absent field. A
  /// null array throws on data.Length before anything is written.
  /// </summary>
  public static VectorOffset CreateDefaultBarrackssoldiersVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  /// <summary>
  /// Use this form when pushing ints manually. Call AddInt numElems times in reverse order, then
  /// call EndVector to get the VectorOffset. An element size of 4 and an alignment of 4 match a
  /// 32-bit int.
  /// </summary>
  public static void StartDefaultBarrackssoldiersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddDefaultBarracksnum(FlatBufferBuilder builder, VectorOffset DefaultBarracksnumOffset) { builder.AddOffset(299, DefaultBarracksnumOffset.Value, 0); }
  public static VectorOffset CreateDefaultBarracksnumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartDefaultBarracksnumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// SweepLimit is a lone scalar in slot 300, placed between the two barracks vectors and the
  /// battle map structs. Only an exact 0 is dropped.
  /// </summary>
  public static void AddSweepLimit(FlatBufferBuilder builder, int SweepLimit) { builder.AddInt(300, SweepLimit, 0); }
  /// <summary>
  /// The battle map structs occupy slots 301 to 303. Each needs its inline struct written
  /// immediately before its own Add call, so building two structs and then adding both fails.
  /// </summary>
  public static void AddBattleMapArena(FlatBufferBuilder builder, Offset<StructGuildFlag> BattleMapArenaOffset) { builder.AddStruct(301, BattleMapArenaOffset.Value, 0); }
  public static void AddBattleMapPlayerCastle(FlatBufferBuilder builder, Offset<StructGuildFlag> BattleMapPlayerCastleOffset) { builder.AddStruct(302, BattleMapPlayerCastleOffset.Value, 0); }
  public static void AddBattleMapMob(FlatBufferBuilder builder, Offset<StructGuildFlag> BattleMapMobOffset) { builder.AddStruct(303, BattleMapMobOffset.Value, 0); }
  public static void AddNotRefreshScienceList(FlatBufferBuilder builder, VectorOffset NotRefreshScienceListOffset) { builder.AddOffset(304, NotRefreshScienceListOffset.Value, 0); }
  /// <summary>
  /// Each enum value is cast to int, so the vector holds 4-byte ints that match the element size of
  /// 4, and readers must cast them back. An enum member whose numeric value is 0 is still stored
  /// inside the vector, because default skipping applies only to table slots, not to vector
  /// elements.
  /// </summary>
  public static VectorOffset CreateNotRefreshScienceListVector(FlatBufferBuilder builder, EnumPassiveEffectType[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt((int)data[i]); return builder.EndVector(); }
  public static void StartNotRefreshScienceListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddFirstSeniorAltarCD(FlatBufferBuilder builder, int FirstSeniorAltarCD) { builder.AddInt(305, FirstSeniorAltarCD, 0); }
  public static void AddBindGoogleAccountAward(FlatBufferBuilder builder, int BindGoogleAccountAward) { builder.AddInt(306, BindGoogleAccountAward, 0); }
  public static void AddScoutRange(FlatBufferBuilder builder, VectorOffset ScoutRangeOffset) { builder.AddOffset(307, ScoutRangeOffset.Value, 0); }
  /// <summary>
  /// Holds ints in slot 307, pushed in reverse like the other int vectors so that index order
  /// survives.
  /// </summary>
  public static VectorOffset CreateScoutRangeVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartScoutRangeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddScoutSpeed(FlatBufferBuilder builder, VectorOffset ScoutSpeedOffset) { builder.AddOffset(308, ScoutSpeedOffset.Value, 0); }
  /// <summary>
  /// AddFloat writes a 4-byte single, so element size 4 fits. Values pass through without
  /// conversion, so 1.5f reads back as 1.5f.
  /// </summary>
  public static VectorOffset CreateScoutSpeedVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
  public static void StartScoutSpeedVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddScoutResourceRange(FlatBufferBuilder builder, VectorOffset ScoutResourceRangeOffset) { builder.AddOffset(309, ScoutResourceRangeOffset.Value, 0); }
  public static VectorOffset CreateScoutResourceRangeVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartScoutResourceRangeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// ScoutConsume in slot 310 is a plain int, and 0 is omitted.
  /// </summary>
  public static void AddScoutConsume(FlatBufferBuilder builder, int ScoutConsume) { builder.AddInt(310, ScoutConsume, 0); }
  public static void AddLevelStarReward(FlatBufferBuilder builder, VectorOffset LevelStarRewardOffset) { builder.AddOffset(311, LevelStarRewardOffset.Value, 0); }
  public static VectorOffset CreateLevelStarRewardVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartLevelStarRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// CapitalRewardId (312) and CapitalRewardNum (314) are separate vectors, and the code does not
  /// tie their lengths together. Any pairing by index depends on whoever builds and reads them, and
  /// the same holds for the City pair in slots 313 and 315.
  /// </summary>
  public static void AddCapitalRewardId(FlatBufferBuilder builder, VectorOffset CapitalRewardIdOffset) { builder.AddOffset(312, CapitalRewardIdOffset.Value, 0); }
  public static VectorOffset CreateCapitalRewardIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCapitalRewardIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddCityRewardId(FlatBufferBuilder builder, VectorOffset CityRewardIdOffset) { builder.AddOffset(313, CityRewardIdOffset.Value, 0); }
  public static VectorOffset CreateCityRewardIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCityRewardIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddCapitalRewardNum(FlatBufferBuilder builder, VectorOffset CapitalRewardNumOffset) { builder.AddOffset(314, CapitalRewardNumOffset.Value, 0); }
  public static VectorOffset CreateCapitalRewardNumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCapitalRewardNumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddCityRewardNum(FlatBufferBuilder builder, VectorOffset CityRewardNumOffset) { builder.AddOffset(315, CityRewardNumOffset.Value, 0); }
  public static VectorOffset CreateCityRewardNumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCityRewardNumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// RaidAttackCd and RaidSafeCd occupy slots 316 and 317 as independent ints, and neither is
  /// checked against the other.
  /// </summary>
  public static void AddRaidAttackCd(FlatBufferBuilder builder, int RaidAttackCd) { builder.AddInt(316, RaidAttackCd, 0); }
  public static void AddRaidSafeCd(FlatBufferBuilder builder, int RaidSafeCd) { builder.AddInt(317, RaidSafeCd, 0); }
  public static void AddCityWallCost(FlatBufferBuilder builder, int CityWallCost) { builder.AddInt(318, CityWallCost, 0); }
  public static void AddCityActivityKingAttack(FlatBufferBuilder builder, VectorOffset CityActivityKingAttackOffset) { builder.AddOffset(319, CityActivityKingAttackOffset.Value, 0); }
  public static VectorOffset CreateCityActivityKingAttackVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartCityActivityKingAttackVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddVisitPer(FlatBufferBuilder builder, VectorOffset VisitPerOffset) { builder.AddOffset(320, VisitPerOffset.Value, 0); }
  /// <summary>
  /// VisitPer stores ints in slot 320, while the VisitCityRatio vector that follows stores floats.
  /// The two share the same 4-byte element layout but differ in how the bits are read.
  /// </summary>
  public static VectorOffset CreateVisitPerVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartVisitPerVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddVisitCityRatio(FlatBufferBuilder builder, VectorOffset VisitCityRatioOffset) { builder.AddOffset(321, VisitCityRatioOffset.Value, 0); }
  public static VectorOffset CreateVisitCityRatioVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
  public static void StartVisitCityRatioVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// Here the float is compared with a double default of 0.0, so both 0.0f and -0.0f compare equal
  /// and are skipped. A nonzero value such as 0.25f is written to slot 322.
  /// </summary>
  public static void AddVisitSeizePer(FlatBufferBuilder builder, float VisitSeizePer) { builder.AddFloat(322, VisitSeizePer, 0.0); }
  public static void AddVisitTotalTime(FlatBufferBuilder builder, int VisitTotalTime) { builder.AddInt(323, VisitTotalTime, 0); }
  public static void AddVisitUpTime(FlatBufferBuilder builder, int VisitUpTime) { builder.AddInt(324, VisitUpTime, 0); }
  /// <summary>
  /// The Visit time fields in slots 323 to 327 are separate ints, and nothing here enforces any
  /// relation between them.
  /// </summary>
  public static void AddVisitDailyTime(FlatBufferBuilder builder, int VisitDailyTime) { builder.AddInt(325, VisitDailyTime, 0); }
  public static void AddVisitResetTime(FlatBufferBuilder builder, int VisitResetTime) { builder.AddInt(326, VisitResetTime, 0); }
  public static void AddVisitBuffTime(FlatBufferBuilder builder, int VisitBuffTime) { builder.AddInt(327, VisitBuffTime, 0); }
  /// <summary>
  /// VisitSeizedGroupLimit (328) and VisitNormalGroupLimit (329) are stored independently, each
  /// omitted when 0.
  /// </summary>
  public static void AddVisitSeizedGroupLimit(FlatBufferBuilder builder, int VisitSeizedGroupLimit) { builder.AddInt(328, VisitSeizedGroupLimit, 0); }
  public static void AddVisitNormalGroupLimit(FlatBufferBuilder builder, int VisitNormalGroupLimit) { builder.AddInt(329, VisitNormalGroupLimit, 0); }
  public static void AddNoVisitCityList(FlatBufferBuilder builder, VectorOffset NoVisitCityListOffset) { builder.AddOffset(330, NoVisitCityListOffset.Value, 0); }
  /// <summary>
  /// Slot 330 takes an int vector built in the same reverse order. An empty array yields an empty
  /// list rather than an absent one.
  /// </summary>
  public static VectorOffset CreateNoVisitCityListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartNoVisitCityListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddFirstHeroCarryRunes(FlatBufferBuilder builder, VectorOffset FirstHeroCarryRunesOffset) { builder.AddOffset(331, FirstHeroCarryRunesOffset.Value, 0); }
  public static VectorOffset CreateFirstHeroCarryRunesVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartFirstHeroCarryRunesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddFirstShieldTime(FlatBufferBuilder builder, int FirstShieldTime) { builder.AddInt(332, FirstShieldTime, 0); }
  /// <summary>
  /// IconFreeBuildingQueue sits alone among int fields in slot 333, but it still needs its struct
  /// serialized inline right before this call.
  /// </summary>
  public static void AddIconFreeBuildingQueue(FlatBufferBuilder builder, Offset<StructGuildFlag> IconFreeBuildingQueueOffset) { builder.AddStruct(333, IconFreeBuildingQueueOffset.Value, 0); }
  public static void AddSkipInterfaceTipsNum(FlatBufferBuilder builder, int SkipInterfaceTipsNum) { builder.AddInt(334, SkipInterfaceTipsNum, 0); }
  public static void AddGuideGrandMapMonsterId(FlatBufferBuilder builder, int GuideGrandMapMonsterId) { builder.AddInt(335, GuideGrandMapMonsterId, 0); }
  public static void AddGuideGrandMapResourceId(FlatBufferBuilder builder, int GuideGrandMapResourceId) { builder.AddInt(336, GuideGrandMapResourceId, 0); }
  public static void AddGuideGrandMapResourceNum(FlatBufferBuilder builder, int GuideGrandMapResourceNum) { builder.AddInt(337, GuideGrandMapResourceNum, 0); }
  public static void AddGuideGrandMapTaskId(FlatBufferBuilder builder, VectorOffset GuideGrandMapTaskIdOffset) { builder.AddOffset(338, GuideGrandMapTaskIdOffset.Value, 0); }
  /// <summary>
  /// The array is stored through AddFloat as 4-byte floats. Whole numbers up to 16,777,216 convert
  /// exactly, and larger ones may round to a neighbouring float.
  /// </summary>
  public static VectorOffset CreateGuideGrandMapTaskIdVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
  public static void StartGuideGrandMapTaskIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// TutorialVersion in slot 339 is a plain int. A value of 0 is not written, so readers fall back
  /// to the default.
  /// </summary>
  public static void AddTutorialVersion(FlatBufferBuilder builder, int TutorialVersion) { builder.AddInt(339, TutorialVersion, 0); }
  /// <summary>
  /// The queue list icon structs fill ten consecutive slots from 340 to 349. Each slot takes its
  /// own inline struct written directly before its Add call.
  /// </summary>
  public static void AddQueueListIconBuild(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconBuildOffset) { builder.AddStruct(340, QueueListIconBuildOffset.Value, 0); }
  public static void AddQueueListIconScience(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconScienceOffset) { builder.AddStruct(341, QueueListIconScienceOffset.Value, 0); }
  public static void AddQueueListIconAstrology(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconAstrologyOffset) { builder.AddStruct(342, QueueListIconAstrologyOffset.Value, 0); }
  public static void AddQueueListIconApparatus(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconApparatusOffset) { builder.AddStruct(343, QueueListIconApparatusOffset.Value, 0); }
  public static void AddQueueListIconCure(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconCureOffset) { builder.AddStruct(344, QueueListIconCureOffset.Value, 0); }
  public static void AddQueueListIconSoldierPhysics(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconSoldierPhysicsOffset) { builder.AddStruct(345, QueueListIconSoldierPhysicsOffset.Value, 0); }
  public static void AddQueueListIconSoldierMagic(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconSoldierMagicOffset) { builder.AddStruct(346, QueueListIconSoldierMagicOffset.Value, 0); }
  public static void AddQueueListIconScout(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconScoutOffset) { builder.AddStruct(347, QueueListIconScoutOffset.Value, 0); }
  public static void AddQueueListIconWallDurability(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconWallDurabilityOffset) { builder.AddStruct(348, QueueListIconWallDurabilityOffset.Value, 0); }
  public static void AddQueueListIconMarchAndReturn(FlatBufferBuilder builder, Offset<StructGuildFlag> QueueListIconMarchAndReturnOffset) { builder.AddStruct(349, QueueListIconMarchAndReturnOffset.Value, 0); }
  /// <summary>
  /// The bookmark icon structs fill slots 350 to 352 under the same inline rule.
  /// </summary>
  public static void AddBookMarksIconCommon(FlatBufferBuilder builder, Offset<StructGuildFlag> BookMarksIconCommonOffset) { builder.AddStruct(350, BookMarksIconCommonOffset.Value, 0); }
  public static void AddBookMarksIconFriend(FlatBufferBuilder builder, Offset<StructGuildFlag> BookMarksIconFriendOffset) { builder.AddStruct(351, BookMarksIconFriendOffset.Value, 0); }
  public static void AddBookMarksIconEnemy(FlatBufferBuilder builder, Offset<StructGuildFlag> BookMarksIconEnemyOffset) { builder.AddStruct(352, BookMarksIconEnemyOffset.Value, 0); }
  /// <summary>
  /// This vector has no Create helper. Call the Start method below before the table begins, push
  /// each 8-byte element in reverse order, then call EndVector and pass the result here.
  /// </summary>
  public static void AddDreamCityPresidentBestowReward(FlatBufferBuilder builder, VectorOffset DreamCityPresidentBestowRewardOffset) { builder.AddOffset(353, DreamCityPresidentBestowRewardOffset.Value, 0); }
  /// <summary>
  /// Reserves 8 bytes per element with 4-byte alignment. For example, 3 elements take 24 bytes
  /// after the length prefix. Every pushed element must be exactly 8 bytes, or later elements land
  /// at the wrong positions.
  /// </summary>
  public static void StartDreamCityPresidentBestowRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddKingCityPresidentBestowReward(FlatBufferBuilder builder, VectorOffset KingCityPresidentBestowRewardOffset) { builder.AddOffset(354, KingCityPresidentBestowRewardOffset.Value, 0); }
  /// <summary>
  /// Uses the same 8-byte, 4-aligned layout as slot 353 but is a separate vector, so its element
  /// count is chosen independently.
  /// </summary>
  public static void StartKingCityPresidentBestowRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  /// <summary>
  /// Takes a StringOffset that must be created before the table is started. The default offset 0
  /// leaves slot 355 absent.
  /// </summary>
  public static void AddGoogleTranslateKey(FlatBufferBuilder builder, StringOffset GoogleTranslateKeyOffset) { builder.AddOffset(355, GoogleTranslateKeyOffset.Value, 0); }
  public static void AddMainCityFireTime(FlatBufferBuilder builder, int MainCityFireTime) { builder.AddInt(356, MainCityFireTime, 0); }
  /// <summary>
  /// FireExtinguishingNeedDiamonds in slot 357 is stored as a plain int, and 0 is omitted.
  /// </summary>
  public static void AddFireExtinguishingNeedDiamonds(FlatBufferBuilder builder, int FireExtinguishingNeedDiamonds) { builder.AddInt(357, FireExtinguishingNeedDiamonds, 0); }
  public static void AddOriginVoice(FlatBufferBuilder builder, int OriginVoice) { builder.AddInt(358, OriginVoice, 0); }
  /// <summary>
  /// OriginVoice (358) and OriginMusic (359) are independent ints, each dropped when 0.
  /// </summary>
  public static void AddOriginMusic(FlatBufferBuilder builder, int OriginMusic) { builder.AddInt(359, OriginMusic, 0); }
  /// <summary>
  /// Slot 360 follows the same string rules as slot 355. The string must be built beforehand, and
  /// an offset of 0 leaves the field absent.
  /// </summary>
  public static void AddBugSubmitSignKey(FlatBufferBuilder builder, StringOffset BugSubmitSignKeyOffset) { builder.AddOffset(360, BugSubmitSignKeyOffset.Value, 0); }
  public static void AddUndetectableConditionLv(FlatBufferBuilder builder, int UndetectableConditionLv) { builder.AddInt(361, UndetectableConditionLv, 0); }
  /// <summary>
  /// Slot 362 is the highest index written here. The General table must therefore be started with
  /// at least 363 fields, because a slot index at or beyond that count falls outside the vtable the
  /// builder allocated.
  /// </summary>
  public static void AddEnergyPriceList(FlatBufferBuilder builder, VectorOffset EnergyPriceListOffset) { builder.AddOffset(362, EnergyPriceListOffset.Value, 0); }
  /// <summary>
  /// Builds the int vector in reverse so that element order is kept. A null array throws before any
  /// bytes are reserved.
  /// </summary>
  public static VectorOffset CreateEnergyPriceListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this, push numElems ints with AddInt from last to first, then call EndVector. All of
  /// this must finish before the General table is started.
  /// </summary>
  public static void StartEnergyPriceListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
}


}
