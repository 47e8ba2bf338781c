/*
 * Static helpers that write fields 162 through 266 of the General table into a FlatBuffers buffer,
 * plus helpers that lay out the vectors several of those fields point to. A caller first finishes
 * every vector, with a Create...Vector helper or a Start...Vector, push, EndVector sequence, then
 * opens the table, calls the Add... methods and closes it. Vectors have to be finished before the
 * table is opened because the builder rejects nested objects. Struct fields are the exception:
 * each struct is written inline right before its Add call. Values equal to their zero default are
 * skipped unless ForceDefaults is set, and readers then get the default back.
 */
namespace SLGGame.RefData
{
	using Google.FlatBuffers;

	public partial struct General : IFlatbufferObject
	{
		/// <summary>
		/// Opens a vector of numElems 4-byte elements aligned to 4. The caller then pushes the
		/// elements from last to first and calls EndVector. EndVector writes the count given here
		/// as the length prefix, so the count must match the number of elements pushed.
		/// </summary>
		public static void StartWitchRankVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Slot 162 maps to the vtable entry at byte 4 + 2*162 = 328. A VectorOffset whose Value is
		/// 0 equals the default, so the field is left out rather than written as an empty vector.
		/// The vector must already be finished, and this call must come while the table is open.
		/// </summary>
		public static void AddDwarfAttribute(FlatBufferBuilder builder, VectorOffset DwarfAttributeOffset)
		{ builder.AddOffset(162, DwarfAttributeOffset.Value, 0); }
		/// <summary>
		/// The builder fills the buffer back to front, so the loop walks from the last index down.
		/// For {A, B, C} it pushes C, then B, then A, which leaves A first in memory and at index 0
		/// for readers. An empty array still gives a valid zero-length vector, which differs from
		/// an absent field. A null array throws at data.Length.
		/// </summary>
		public static VectorOffset CreateDwarfAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data)
		{
			// Element size 1 and alignment 1: this reserves data.Length bytes and aligns the
			// buffer for the 4-byte length prefix that EndVector writes in front of them.
			builder.StartVector(1, data.Length, 1);
			// Each enum value is narrowed to one signed byte by an unchecked cast, so only values
			// from -128 to 127 come back unchanged.
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		/// <summary>
		/// Lets a caller build the attribute vector without an array: push numElems signed bytes in
		/// reverse order, then call EndVector.
		/// </summary>
		public static void StartDwarfAttributeVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Works like the Dwarf helpers above, one byte per enum element, but at slot 163. Raider,
		/// Archer and Withc repeat the same layout at slots 164, 165 and 166.
		/// </summary>
		public static void AddWingAttribute(FlatBufferBuilder builder, VectorOffset WingAttributeOffset)
		{ builder.AddOffset(163, WingAttributeOffset.Value, 0); }
		public static VectorOffset CreateWingAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		public static void StartWingAttributeVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Slot 164; the vtable entry sits at byte 4 + 2*164 = 336.
		/// </summary>
		public static void AddRaiderAttribute(FlatBufferBuilder builder, VectorOffset RaiderAttributeOffset)
		{ builder.AddOffset(164, RaiderAttributeOffset.Value, 0); }
		public static VectorOffset CreateRaiderAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		public static void StartRaiderAttributeVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Slot 165; the offset must come from an EndVector call made before the table was opened.
		/// </summary>
		public static void AddArcherAttribute(FlatBufferBuilder builder, VectorOffset ArcherAttributeOffset)
		{ builder.AddOffset(165, ArcherAttributeOffset.Value, 0); }
		public static VectorOffset CreateArcherAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		public static void StartArcherAttributeVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Slot 166, the last of the five one-byte attribute vectors.
		/// </summary>
		public static void AddWithcAttribute(FlatBufferBuilder builder, VectorOffset WithcAttributeOffset)
		{ builder.AddOffset(166, WithcAttributeOffset.Value, 0); }
		public static VectorOffset CreateWithcAttributeVector(FlatBufferBuilder builder, EnumAttribute[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		public static void StartWithcAttributeVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Slot 167 holds an int vector rather than a byte vector.
		/// </summary>
		public static void AddBuildArmsSort(FlatBufferBuilder builder, VectorOffset BuildArmsSortOffset)
		{ builder.AddOffset(167, BuildArmsSortOffset.Value, 0); }
		/// <summary>
		/// StartVector(4, n, 4) reserves 4*n bytes aligned to 4. For {10, 20, 30}, AddInt pushes
		/// 30, 20, 10, so readers see 10, 20, 30 by index. An empty array gives a zero-length
		/// vector that is still present.
		/// </summary>
		public static VectorOffset CreateBuildArmsSortVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		/// <summary>
		/// Manual form: push numElems ints with AddInt, last element first, then call EndVector.
		/// </summary>
		public static void StartBuildArmsSortVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// AddStruct writes only when the offset is not 0. The builder also checks that the struct
		/// sits at the current buffer position and throws otherwise. The struct must therefore be
		/// created immediately before this call, inside the open table, unlike a vector. Slots 168
		/// to 173 all follow this rule.
		/// </summary>
		public static void AddSoldierHPIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierHPIconOffset)
		{ builder.AddStruct(168, soldierHPIconOffset.Value, 0); }
		public static void AddSoldierPhyAtkIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierPhyAtkIconOffset)
		{ builder.AddStruct(169, soldierPhyAtkIconOffset.Value, 0); }
		public static void AddSoldierMagAtkIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierMagAtkIconOffset)
		{ builder.AddStruct(170, soldierMagAtkIconOffset.Value, 0); }
		public static void AddSoldierPhyDefIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierPhyDefIconOffset)
		{ builder.AddStruct(171, soldierPhyDefIconOffset.Value, 0); }
		public static void AddSoldierMagDefIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierMagDefIconOffset)
		{ builder.AddStruct(172, soldierMagDefIconOffset.Value, 0); }
		public static void AddSoldierWeightIcon(FlatBufferBuilder builder, Offset<StructGuildFlag> soldierWeightIconOffset)
		{ builder.AddStruct(173, soldierWeightIconOffset.Value, 0); }
		/// <summary>
		/// Slot 174, an int vector built the same way as the one at slot 167.
		/// </summary>
		public static void AddLowPubRefresh(FlatBufferBuilder builder, VectorOffset LowPubRefreshOffset)
		{ builder.AddOffset(174, LowPubRefreshOffset.Value, 0); }
		/// <summary>
		/// Elements are pushed last to first, so index 0 in the array stays index 0 in the buffer.
		/// </summary>
		public static VectorOffset CreateLowPubRefreshVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartLowPubRefreshVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Slot 175, another int vector with the same reverse-push layout.
		/// </summary>
		public static void AddSeniorPubRefresh(FlatBufferBuilder builder, VectorOffset SeniorPubRefreshOffset)
		{ builder.AddOffset(175, SeniorPubRefreshOffset.Value, 0); }
		public static VectorOffset CreateSeniorPubRefreshVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartSeniorPubRefreshVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Scalar int at slot 176. Passing 0 stores nothing unless ForceDefaults is set, and a
		/// reader gets 0 back in both cases.
		/// </summary>
		public static void AddPubRefreshCost(FlatBufferBuilder builder, int PubRefreshCost)
		{ builder.AddInt(176, PubRefreshCost, 0); }
		/// <summary>
		/// Struct at slot 177. It has the same inline rule as the struct fields above: create the
		/// struct immediately before this call.
		/// </summary>
		public static void AddPubStarCondition(FlatBufferBuilder builder, Offset<StructGuildFlag> PubStarConditionOffset)
		{ builder.AddStruct(177, PubStarConditionOffset.Value, 0); }
		/// <summary>
		/// The float is compared with the double default 0.0. Both 0.0f and -0.0f compare equal to
		/// it, so either one is skipped and reads back as the default 0. Slots 178 to 181 each hold
		/// one float this way.
		/// </summary>
		public static void AddInitializationMapRegionXmin(FlatBufferBuilder builder, float InitializationMapRegionXmin)
		{ builder.AddFloat(178, InitializationMapRegionXmin, 0.0); }
		public static void AddInitializationMapRegionXmax(FlatBufferBuilder builder, float InitializationMapRegionXmax)
		{ builder.AddFloat(179, InitializationMapRegionXmax, 0.0); }
		public static void AddInitializationMapRegionYmin(FlatBufferBuilder builder, float InitializationMapRegionYmin)
		{ builder.AddFloat(180, InitializationMapRegionYmin, 0.0); }
		public static void AddInitializationMapRegionYmax(FlatBufferBuilder builder, float InitializationMapRegionYmax)
		{ builder.AddFloat(181, InitializationMapRegionYmax, 0.0); }
		/// <summary>
		/// Int fields at slots 182 to 186 follow. Calls within an open table may come in any order,
		/// because the builder records each value by slot number.
		/// </summary>
		public static void AddPublicResetTime(FlatBufferBuilder builder, int PublicResetTime)
		{ builder.AddInt(182, PublicResetTime, 0); }
		public static void AddTaskMaxActivity(FlatBufferBuilder builder, int TaskMaxActivity)
		{ builder.AddInt(183, TaskMaxActivity, 0); }
		public static void AddArena1ChallengeNum(FlatBufferBuilder builder, int Arena1ChallengeNum)
		{ builder.AddInt(184, Arena1ChallengeNum, 0); }
		public static void AddArena1BuyNum(FlatBufferBuilder builder, int Arena1BuyNum)
		{ builder.AddInt(185, Arena1BuyNum, 0); }
		public static void AddArena1Price(FlatBufferBuilder builder, int Arena1Price)
		{ builder.AddInt(186, Arena1Price, 0); }
		/// <summary>
		/// Slot 187 holds an int vector.
		/// </summary>
		public static void AddArena1RewardTimes(FlatBufferBuilder builder, VectorOffset Arena1RewardTimesOffset)
		{ builder.AddOffset(187, Arena1RewardTimesOffset.Value, 0); }
		/// <summary>
		/// Reverse loop: for {1, 2}, AddInt(2) runs before AddInt(1), so 1 ends up at index 0.
		/// </summary>
		public static VectorOffset CreateArena1RewardTimesVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartArena1RewardTimesVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Float at slot 188; it is dropped when the value equals 0.
		/// </summary>
		public static void AddWoundedSoldiersPercent(FlatBufferBuilder builder, float WoundedSoldiersPercent)
		{ builder.AddFloat(188, WoundedSoldiersPercent, 0.0); }
		/// <summary>
		/// Slot 189, an int vector.
		/// </summary>
		public static void AddCastleRank(FlatBufferBuilder builder, VectorOffset CastleRankOffset)
		{ builder.AddOffset(189, CastleRankOffset.Value, 0); }
		public static VectorOffset CreateCastleRankVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartCastleRankVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Slot 190, an int vector laid out like the one at slot 189.
		/// </summary>
		public static void AddTowerLevel(FlatBufferBuilder builder, VectorOffset TowerLevelOffset)
		{ builder.AddOffset(190, TowerLevelOffset.Value, 0); }
		public static VectorOffset CreateTowerLevelVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartTowerLevelVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Float at slot 191, skipped when it equals 0.
		/// </summary>
		public static void AddBloodChangeSpeed(FlatBufferBuilder builder, float BloodChangeSpeed)
		{ builder.AddFloat(191, BloodChangeSpeed, 0.0); }
		/// <summary>
		/// Struct at slot 192; it must be written inline just before this call.
		/// </summary>
		public static void AddShieldSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> ShieldSfxOffset)
		{ builder.AddStruct(192, ShieldSfxOffset.Value, 0); }
		/// <summary>
		/// Slot 193, an int vector.
		/// </summary>
		public static void AddAstrologyUnlockLevel(FlatBufferBuilder builder, VectorOffset AstrologyUnlockLevelOffset)
		{ builder.AddOffset(193, AstrologyUnlockLevelOffset.Value, 0); }
		/// <summary>
		/// Reserves 4 bytes per element and pushes them in reverse, keeping the array order for
		/// readers.
		/// </summary>
		public static VectorOffset CreateAstrologyUnlockLevelVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartAstrologyUnlockLevelVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Float at slot 194 and int at slot 195. Both are omitted at 0.
		/// </summary>
		public static void AddPowerCalK(FlatBufferBuilder builder, float PowerCalK)
		{ builder.AddFloat(194, PowerCalK, 0.0); }
		public static void AddPowerCalP(FlatBufferBuilder builder, int PowerCalP)
		{ builder.AddInt(195, PowerCalP, 0); }
		/// <summary>
		/// Int at slot 196.
		/// </summary>
		public static void AddDungeonBattleTime(FlatBufferBuilder builder, int DungeonBattleTime)
		{ builder.AddInt(196, DungeonBattleTime, 0); }
		/// <summary>
		/// Struct fields at slots 197 to 211 follow. Each one needs its struct created immediately
		/// before the call, or the builder throws.
		/// </summary>
		public static void AddBuildingIdleSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> BuildingIdleSfxOffset)
		{ builder.AddStruct(197, BuildingIdleSfxOffset.Value, 0); }
		public static void AddPlayerCityShieldSfx(FlatBufferBuilder builder, Offset<StructGuildFlag> PlayerCityShieldSfxOffset)
		{ builder.AddStruct(198, PlayerCityShieldSfxOffset.Value, 0); }
		public static void AddRankingListNeedIntegral(FlatBufferBuilder builder, int RankingListNeedIntegral)
		{ builder.AddInt(199, RankingListNeedIntegral, 0); }
		/// <summary>
		/// Slots 200 to 202.
		/// </summary>
		public static void AddRankIcon1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon1Offset)
		{ builder.AddStruct(200, RankIcon1Offset.Value, 0); }
		public static void AddRankIcon2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon2Offset)
		{ builder.AddStruct(201, RankIcon2Offset.Value, 0); }
		public static void AddRankIcon3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankIcon3Offset)
		{ builder.AddStruct(202, RankIcon3Offset.Value, 0); }
		/// <summary>
		/// Slots 203 to 206.
		/// </summary>
		public static void AddRankRewardIcon1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon1Offset)
		{ builder.AddStruct(203, RankRewardIcon1Offset.Value, 0); }
		public static void AddRankRewardIcon2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon2Offset)
		{ builder.AddStruct(204, RankRewardIcon2Offset.Value, 0); }
		public static void AddRankRewardIcon3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon3Offset)
		{ builder.AddStruct(205, RankRewardIcon3Offset.Value, 0); }
		public static void AddRankRewardIcon4(FlatBufferBuilder builder, Offset<StructGuildFlag> RankRewardIcon4Offset)
		{ builder.AddStruct(206, RankRewardIcon4Offset.Value, 0); }
		/// <summary>
		/// Slots 207 to 211, the last struct group before the run of ints.
		/// </summary>
		public static void AddRankBg0(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg0Offset)
		{ builder.AddStruct(207, RankBg0Offset.Value, 0); }
		public static void AddRankBg1(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg1Offset)
		{ builder.AddStruct(208, RankBg1Offset.Value, 0); }
		public static void AddRankBg2(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg2Offset)
		{ builder.AddStruct(209, RankBg2Offset.Value, 0); }
		public static void AddRankBg3(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg3Offset)
		{ builder.AddStruct(210, RankBg3Offset.Value, 0); }
		public static void AddRankBg4(FlatBufferBuilder builder, Offset<StructGuildFlag> RankBg4Offset)
		{ builder.AddStruct(211, RankBg4Offset.Value, 0); }
		/// <summary>
		/// Int fields at slots 212 to 220 follow, each skipped when 0.
		/// </summary>
		public static void AddAbandonGuildCityLimit(FlatBufferBuilder builder, int AbandonGuildCityLimit)
		{ builder.AddInt(212, AbandonGuildCityLimit, 0); }
		public static void AddWorldCityWarTime(FlatBufferBuilder builder, int WorldCityWarTime)
		{ builder.AddInt(213, WorldCityWarTime, 0); }
		public static void AddAbandonedCityProtectTime(FlatBufferBuilder builder, int AbandonedCityProtectTime)
		{ builder.AddInt(214, AbandonedCityProtectTime, 0); }
		/// <summary>
		/// Float at slot 215 sits among the ints, with the same zero-skip rule.
		/// </summary>
		public static void AddCollectSpeedByCity(FlatBufferBuilder builder, float CollectSpeedByCity)
		{ builder.AddFloat(215, CollectSpeedByCity, 0.0); }
		/// <summary>
		/// Slots 216 to 220, plain ints.
		/// </summary>
		public static void AddBGMCity(FlatBufferBuilder builder, int BGMCity)
		{ builder.AddInt(216, BGMCity, 0); }
		public static void AddBGMWorld(FlatBufferBuilder builder, int BGMWorld)
		{ builder.AddInt(217, BGMWorld, 0); }
		public static void AddBGMGuild(FlatBufferBuilder builder, int BGMGuild)
		{ builder.AddInt(218, BGMGuild, 0); }
		public static void AddBGMPvP(FlatBufferBuilder builder, int BGMPvP)
		{ builder.AddInt(219, BGMPvP, 0); }
		public static void AddBGMPvE(FlatBufferBuilder builder, int BGMPvE)
		{ builder.AddInt(220, BGMPvE, 0); }
		/// <summary>
		/// Slot 221 holds a byte vector, placed between int slots 220 and 222.
		/// </summary>
		public static void AddGiftBag(FlatBufferBuilder builder, VectorOffset GiftBagOffset)
		{ builder.AddOffset(221, GiftBagOffset.Value, 0); }
		/// <summary>
		/// Each element of the EnumGiftType array becomes one signed byte, pushed last to first.
		/// For {X, Y}, Y is pushed first, so X reads back at index 0.
		/// </summary>
		public static VectorOffset CreateGiftBagVector(FlatBufferBuilder builder, EnumGiftType[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]);
			return builder.EndVector();
		}
		/// <summary>
		/// Manual form: push numElems signed bytes in reverse, then call EndVector.
		/// </summary>
		public static void StartGiftBagVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(1, numElems, 1); }
		/// <summary>
		/// Int fields at slots 222 to 229 follow.
		/// </summary>
		public static void AddAbandonGuildCityCountDown(FlatBufferBuilder builder, int AbandonGuildCityCountDown)
		{ builder.AddInt(222, AbandonGuildCityCountDown, 0); }
		public static void AddGuildApplyLimit(FlatBufferBuilder builder, int GuildApplyLimit)
		{ builder.AddInt(223, GuildApplyLimit, 0); }
		public static void AddGuildAppliedLimit(FlatBufferBuilder builder, int GuildAppliedLimit)
		{ builder.AddInt(224, GuildAppliedLimit, 0); }
		public static void AddGuildAutoDisbandedDay(FlatBufferBuilder builder, int GuildAutoDisbandedDay)
		{ builder.AddInt(225, GuildAutoDisbandedDay, 0); }
		public static void AddGuildAutoDisbandedLimit(FlatBufferBuilder builder, int GuildAutoDisbandedLimit)
		{ builder.AddInt(226, GuildAutoDisbandedLimit, 0); }
		public static void AddGuildUnlockLevel(FlatBufferBuilder builder, int GuildUnlockLevel)
		{ builder.AddInt(227, GuildUnlockLevel, 0); }
		/// <summary>
		/// Slots 228 and 229 are ints. As with every scalar here, a value of 0 leaves the field
		/// absent.
		/// </summary>
		public static void AddRecallTokenGoodId(FlatBufferBuilder builder, int RecallTokenGoodId)
		{ builder.AddInt(228, RecallTokenGoodId, 0); }
		public static void AddMarchSpeedUpGoodId(FlatBufferBuilder builder, int MarchSpeedUpGoodId)
		{ builder.AddInt(229, MarchSpeedUpGoodId, 0); }
		/// <summary>
		/// Slot 230. No Create helper exists for this vector, so the caller builds it with the
		/// Start method below.
		/// </summary>
		public static void AddPlayerInitial(FlatBufferBuilder builder, VectorOffset PlayerInitialOffset)
		{ builder.AddOffset(230, PlayerInitialOffset.Value, 0); }
		/// <summary>
		/// The elements are 8 bytes wide with 4-byte alignment, so three elements reserve 24 bytes.
		/// The caller writes each element itself, from last to first, then calls EndVector.
		/// </summary>
		public static void StartPlayerInitialVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(8, numElems, 4); }
		/// <summary>
		/// Slot 231, an int vector.
		/// </summary>
		public static void AddDefaulthospitalsoldiers(FlatBufferBuilder builder, VectorOffset DefaulthospitalsoldiersOffset)
		{ builder.AddOffset(231, DefaulthospitalsoldiersOffset.Value, 0); }
		/// <summary>
		/// Reverse push of 4-byte ints, so the array order is kept.
		/// </summary>
		public static VectorOffset CreateDefaulthospitalsoldiersVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartDefaulthospitalsoldiersVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Slot 232, an int vector with the same layout.
		/// </summary>
		public static void AddDefaulthospitalnum(FlatBufferBuilder builder, VectorOffset DefaulthospitalnumOffset)
		{ builder.AddOffset(232, DefaulthospitalnumOffset.Value, 0); }
		public static VectorOffset CreateDefaulthospitalnumVector(FlatBufferBuilder builder, int[] data)
		{
			builder.StartVector(4, data.Length, 4);
			for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]);
			return builder.EndVector();
		}
		public static void StartDefaulthospitalnumVector(FlatBufferBuilder builder, int numElems)
		{ builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// Int at slot 233, omitted when 0.
		/// </summary>
		public static void AddGuideGoodsHero(FlatBufferBuilder builder, int GuideGoodsHero)
		{ builder.AddInt(233, GuideGoodsHero, 0); }
		/// <summary>
		/// Struct fields at slots 234 to 240 follow. Each one is created inline immediately before
		/// its call.
		/// </summary>
		public static void AddWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> whiteOffset)
		{ builder.AddStruct(234, whiteOffset.Value, 0); }
		public static void AddGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> greenOffset)
		{ builder.AddStruct(235, greenOffset.Value, 0); }
		public static void AddBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> blueOffset)
		{ builder.AddStruct(236, blueOffset.Value, 0); }
		public static void AddPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> purpleOffset)
		{ builder.AddStruct(237, purpleOffset.Value, 0); }
		public static void AddOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> orangeOffset)
		{ builder.AddStruct(238, orangeOffset.Value, 0); }
		public static void AddRed(FlatBufferBuilder builder, Offset<StructGuildFlag> redOffset)
		{ builder.AddStruct(239, redOffset.Value, 0); }
		public static void AddGold(FlatBufferBuilder builder, Offset<StructGuildFlag> goldOffset)
		{ builder.AddStruct(240, goldOffset.Value, 0); }
		/// <summary>
		/// Slots 241 to 247, struct fields with the same inline rule.
		/// </summary>
		public static void AddWhiteLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> whiteLvBgOffset)
		{ builder.AddStruct(241, whiteLvBgOffset.Value, 0); }
		public static void AddGreenLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> greenLvBgOffset)
		{ builder.AddStruct(242, greenLvBgOffset.Value, 0); }
		public static void AddBlueLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> blueLvBgOffset)
		{ builder.AddStruct(243, blueLvBgOffset.Value, 0); }
		public static void AddPurpleLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> purpleLvBgOffset)
		{ builder.AddStruct(244, purpleLvBgOffset.Value, 0); }
		public static void AddOrangeLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> orangeLvBgOffset)
		{ builder.AddStruct(245, orangeLvBgOffset.Value, 0); }
		public static void AddRedLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> redLvBgOffset)
		{ builder.AddStruct(246, redLvBgOffset.Value, 0); }
		public static void AddGoldLvBg(FlatBufferBuilder builder, Offset<StructGuildFlag> goldLvBgOffset)
		{ builder.AddStruct(247, goldLvBgOffset.Value, 0); }
		/// <summary>
		/// Slots 248 to 254, struct fields with the same inline rule.
		/// </summary>
		public static void AddHeroBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgWhiteOffset)
		{ builder.AddStruct(248, HeroBgWhiteOffset.Value, 0); }
		public static void AddHeroBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgGreenOffset)
		{ builder.AddStruct(249, HeroBgGreenOffset.Value, 0); }
		public static void AddHeroBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgBlueOffset)
		{ builder.AddStruct(250, HeroBgBlueOffset.Value, 0); }
		public static void AddHeroBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgPurpleOffset)
		{ builder.AddStruct(251, HeroBgPurpleOffset.Value, 0); }
		public static void AddHeroBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgOrangeOffset)
		{ builder.AddStruct(252, HeroBgOrangeOffset.Value, 0); }
		public static void AddHeroBgRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgRedOffset)
		{ builder.AddStruct(253, HeroBgRedOffset.Value, 0); }
		public static void AddHeroBgGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroBgGoldOffset)
		{ builder.AddStruct(254, HeroBgGoldOffset.Value, 0); }
		/// <summary>
		/// Slots 255 to 261. Slot numbers above 255 are fine, because vtable entries are 16-bit
		/// offsets: slot 261 maps to byte 4 + 2*261 = 526.
		/// </summary>
		public static void AddHeroFrameWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameWhiteOffset)
		{ builder.AddStruct(255, HeroFrameWhiteOffset.Value, 0); }
		public static void AddHeroFrameGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameGreenOffset)
		{ builder.AddStruct(256, HeroFrameGreenOffset.Value, 0); }
		public static void AddHeroFrameBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameBlueOffset)
		{ builder.AddStruct(257, HeroFrameBlueOffset.Value, 0); }
		public static void AddHeroFramePurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFramePurpleOffset)
		{ builder.AddStruct(258, HeroFramePurpleOffset.Value, 0); }
		public static void AddHeroFrameOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameOrangeOffset)
		{ builder.AddStruct(259, HeroFrameOrangeOffset.Value, 0); }
		public static void AddHeroFrameRed(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameRedOffset)
		{ builder.AddStruct(260, HeroFrameRedOffset.Value, 0); }
		public static void AddHeroFrameGold(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroFrameGoldOffset)
		{ builder.AddStruct(261, HeroFrameGoldOffset.Value, 0); }
		/// <summary>
		/// Slots 262 to 266, struct fields.
		/// </summary>
		public static void AddHeroLvBgWhite(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgWhiteOffset)
		{ builder.AddStruct(262, HeroLvBgWhiteOffset.Value, 0); }
		public static void AddHeroLvBgGreen(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgGreenOffset)
		{ builder.AddStruct(263, HeroLvBgGreenOffset.Value, 0); }
		public static void AddHeroLvBgBlue(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgBlueOffset)
		{ builder.AddStruct(264, HeroLvBgBlueOffset.Value, 0); }
		public static void AddHeroLvBgPurple(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgPurpleOffset)
		{ builder.AddStruct(265, HeroLvBgPurpleOffset.Value, 0); }
		/// <summary>
		/// Slot 266 is the highest slot set by these helpers; its vtable entry sits at byte 4 +
		/// 2*266 = 536. Unset trailing slots are trimmed when the table closes, so a table that
		/// sets only low slots gets a shorter vtable.
		/// </summary>
		public static void AddHeroLvBgOrange(FlatBufferBuilder builder, Offset<StructGuildFlag> HeroLvBgOrangeOffset)
		{ builder.AddStruct(266, HeroLvBgOrangeOffset.Value, 0); }
	}
}
