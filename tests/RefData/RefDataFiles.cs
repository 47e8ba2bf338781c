// The ref data files the game ships in src/StreamingAssets/refdata, each built with its table's
// generated FlatBuffers builders from the values written here. RefDataTests checks the shipped
// files against these values; run the tests with REFDATA_WRITE=1 to write the files anew.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;

public static partial class RefDataFiles
{
    public static readonly (string file, Func<byte[]> build)[] Shipped =
    {
        ("General.bytes", BuildGeneral),
        ("Sfx.bytes", BuildSfx),
        // the city: its first area, its buildings and their levels, the resources they cost
        ("CityMap.bytes", BuildCityMap),
        ("BuildingInfo.bytes", BuildBuildingInfo),
        ("BuildingUpgrade.bytes", BuildBuildingUpgrade),
        // each building type's own table (RefDataFiles.City.cs)
        ("BuildingCastle.bytes", BuildBuildingCastle),
        ("BuildingResource.bytes", BuildBuildingResource),
        ("BuildingSoldiers.bytes", BuildBuildingSoldiers),
        ("BuildingScience.bytes", BuildBuildingScience),
        ("BuildingWarehouse.bytes", BuildBuildingWarehouse),
        ("BuildingScout.bytes", BuildBuildingScout),
        // the speed-ups of the city's queues: the items' and the diamonds' (RefDataFiles.City.cs)
        ("SpeedUp.bytes", BuildSpeedUp),
        ("TimePriceExchange.bytes", BuildTimePriceExchange),
        ("ArmyApparatus.bytes", BuildArmyApparatus),
        ("CastleAppointDoc.bytes", BuildCastleAppointDoc),
        ("AttributeIconDoc.bytes", BuildAttributeIconDoc),
        ("Item.bytes", BuildItem),
        // a won level: the drop of the first levels, the heroes' exp to their next levels
        ("Reward.bytes", BuildReward),
        ("HeroExp.bytes", BuildHeroExp),
        // the tasks: the castle's main-line chain (level 2, then level 3), the road to conquest's tasks and their task kind
        ("TaskBaseDoc.bytes", BuildTaskBaseDoc),
        ("TaskListDoc.bytes", BuildTaskListDoc),
        ("TaskRoadToConquestDoc.bytes", BuildTaskRoadToConquestDoc),
        // the daily tasks' group and boxes, the novice guide chapters (RefDataFiles.Daily.cs)
        ("TaskActivityBoxGroupDoc.bytes", BuildTaskActivityBoxGroupDoc),
        ("TaskActivityBoxRewardDoc.bytes", BuildTaskActivityBoxRewardDoc),
        ("TutorialChapterTask.bytes", BuildTutorialChapterTask),
        // the heroes: a new player's, their soldiers, levels, stars, runes, passives and fates; the battle: monsters, skills, effects, buffs; team halos; chapter 1's levels
        ("Actor.bytes", BuildActor),
        ("ActorLvl.bytes", BuildActorLvl),
        ("HeroStar.bytes", BuildHeroStar),
        ("HeroRuneStage.bytes", BuildHeroRuneStage),
        ("HeroRune.bytes", BuildHeroRune),
        ("StratocracySkill.bytes", BuildStratocracySkill),
        ("PassiveSkillDoc.bytes", BuildPassiveSkillDoc),
        // the weight of each attribute in a hero's power (HeroModule's CalculatePower)
        ("PowerCalculateWeightDoc.bytes", BuildPowerCalculateWeightDoc),
        ("FateDoc.bytes", BuildFateDoc),
        ("AltarLibraryDoc.bytes", BuildAltarLibraryDoc),
        ("HeroCard.bytes", BuildHeroCard),
        ("HeroCardShard.bytes", BuildHeroCardShard),
        // the heroes' equipment and artifact, their strengthening and resonance, the artifact's forge (RefDataFiles.Equipment.cs; their
        // attributes' icons are AttributeIconDoc's, above)
        ("EquipInfo.bytes", BuildEquipInfo),
        ("EquipUp.bytes", BuildEquipUp),
        ("EquipRes.bytes", BuildEquipRes),
        ("ArtifactUpDoc.bytes", BuildArtifactUpDoc),
        ("SoliderDoc.bytes", BuildSoliderDoc),
        ("Monster.bytes", BuildMonster),
        ("MonsterTeam.bytes", BuildMonsterTeam),
        ("SkillLevel.bytes", BuildSkillLevel),
        ("SkillActiveEffectGroup.bytes", BuildSkillActiveEffectGroup),
        ("SkillActiveEffect.bytes", BuildSkillActiveEffect),
        ("Effect.bytes", BuildEffect),
        ("Buff.bytes", BuildBuff),
        ("BuffIcon.bytes", BuildBuffIcon),
        ("BuffEffect.bytes", BuildBuffEffect),
        ("Bullet.bytes", BuildBullet),
        ("HaloDoc.bytes", BuildHaloDoc),
        ("LevelDoc.bytes", BuildLevelDoc),
        ("ChapterDoc.bytes", BuildChapterDoc),
        // the city wall: its level 1 and the science its durability window prices the repair with
        ("WallDoc.bytes", BuildWallDoc),
        ("ScienceDoc.bytes", BuildScienceDoc),
        // the windows' tables (RefDataFiles.Tables.cs)
        ("ScienceTypeDoc.bytes", BuildScienceTypeDoc),
        ("AstrologyTypeDoc.bytes", BuildAstrologyTypeDoc),
        ("AstrologyDoc.bytes", BuildAstrologyDoc),
        ("MasterSkillTypeDoc.bytes", BuildMasterSkillTypeDoc),
        ("MasterSkillDoc.bytes", BuildMasterSkillDoc),
        // the lord's attribute overview: its tabs' titles and the effects the sciences and talents give
        ("SkillSummaryDoc.bytes", BuildSkillSummaryDoc),
        ("MasterIconDoc.bytes", BuildMasterIconDoc),
        ("WordColorDoc.bytes", BuildWordColorDoc),
        ("Vip.bytes", BuildVip),
        ("AltarDoc.bytes", BuildAltarDoc),
        ("GuildDonate.bytes", BuildGuildDonate),
        ("GuildJurisdictionDoc.bytes", BuildGuildJurisdictionDoc),
        ("GrandMapTitle.bytes", BuildGrandMapTitle),
        ("MilitaryRankDoc.bytes", BuildMilitaryRankDoc),
        ("NormalReward.bytes", BuildNormalReward),
        ("ArtifactAccessDoc.bytes", BuildArtifactAccessDoc),
        ("FunctionOpenDoc.bytes", BuildFunctionOpenDoc),
        ("Audio.bytes", BuildAudio),
        // names, guilds, shops and gifts: the shops' goods, the gifts, random names, the player's levels, guild languages and levels
        ("Shop.bytes", BuildShop),
        ("GiftDoc.bytes", BuildGiftDoc),
        ("PlayerName.bytes", BuildPlayerName),
        ("PlayerExp.bytes", BuildPlayerExp),
        ("MasterLevelDoc.bytes", BuildMasterLevelDoc),
        ("GuildLanguageIndex.bytes", BuildGuildLanguageIndex),
        ("GuildLevel.bytes", BuildGuildLevel),
        // the items' effects (RefDataFiles.Items.cs): resource bundles, the energy potion, the buff items' player buffs; the items' sources
        ("ResBundle.bytes", BuildResBundle),
        ("RecoverPotion.bytes", BuildRecoverPotion),
        ("PlayerBuff.bytes", BuildPlayerBuff),
        ("ProduceDoc.bytes", BuildProduceDoc),
        ("PubTaskDoc.bytes", BuildPubTaskDoc),
        // the guild's members and own jobs, leaderboards, arena, prosperity, push switches (RefDataFiles.Social.cs)
        ("ServerNameDoc.bytes", BuildServerNameDoc),
        ("GuildGoals.bytes", BuildGuildGoals),
        ("GuildGift.bytes", BuildGuildGift),
        ("CityScienceTypeDoc.bytes", BuildCityScienceTypeDoc),
        // the city sciences' values at a world city's levels
        ("CityScienceDoc.bytes", BuildCityScienceDoc),
        ("Arena1RankRewardDoc.bytes", BuildArena1RankRewardDoc),
        ("PushMessageSwitch.bytes", BuildPushMessageSwitch),
        // the activities the stand-in runs (RefDataFiles.Activity.cs)
        ("ActivityTypeDoc.bytes", BuildActivityTypeDoc),
        ("ActivityAltarDoc.bytes", BuildActivityAltarDoc),
        ("ActivityInfernalDoc.bytes", BuildActivityInfernalDoc),
        ("ActivitySingleDoc.bytes", BuildActivitySingleDoc),
        ("ActivityRewardDoc.bytes", BuildActivityRewardDoc),
        ("ActivityRankRewardDoc.bytes", BuildActivityRankRewardDoc),
        ("ActivityFestivalExchangeDoc.bytes", BuildActivityFestivalExchangeDoc),
        ("ActivityExchangeListDoc.bytes", BuildActivityExchangeListDoc),
        ("ActivityFestivalShopDoc.bytes", BuildActivityFestivalShopDoc),
        ("FestivalShopDoc.bytes", BuildFestivalShopDoc),
        // the points activities' rule lines, by the rule window's id (RefDataFiles.Activity.cs)
        ("RuleDoc.bytes", BuildRuleDoc),
        // the start: the first tutorials, ending in the main stage
        ("Tutorial.bytes", BuildTutorial),
        // the world map: a player's city and a resource point's objects, the point's resource, a monster, a world city and its level,
        // the war reports of the map (RefDataFiles.WorldMap.cs)
        ("GrandMapObject.bytes", BuildGrandMapObject),
        ("GrandMapResource.bytes", BuildGrandMapResource),
        ("GrandMapMonster.bytes", BuildGrandMapMonster),
        ("GrandMapCity.bytes", BuildGrandMapCity),
        ("GrandMapCityLevelInfo.bytes", BuildGrandMapCityLevelInfo),
        ("BattleReport.bytes", BuildBattleReport),
        // the hegemony areas and their cities (RefDataFiles.Hegemony.cs)
        ("GrandMapHegemonyArea.bytes", BuildGrandMapHegemonyArea),
        // the world map's ground, the words no name may hold (RefDataFiles.WorldMap.cs, RefDataFiles.Social.cs)
        ("GrandMapSurface.bytes", BuildGrandMapSurface),
        ("BlockedWords.bytes", BuildBlockedWords),
    };

    /// <summary>Puts a table file a test wrote back as it ships beside the program (or takes it away when none ships).</summary>
    public static void Restore(string file)
    {
        string path = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, file);
        Forget(file);
        foreach (var (name, build) in Shipped)
            if (name == file)
            {
                File.WriteAllBytes(path, build());
                return;
            }
        File.Delete(path);
    }

    /// <summary>
    /// A table keeps the rows it read for the whole process (the first row read for an id wins) and its fallback row:
    /// a test that writes a table file of its own, or puts the shipped one back, lets the table forget them, so that
    /// the next load reads the rows of the file.
    /// </summary>
    public static void Forget(string file)
    {
        const BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
        foreach (Type table in typeof(CLRefDataModule).Assembly.GetTypes())
        {
            if (table.GetField("dataFile", statics)?.GetValue(null) as string != file)
                continue;
            (table.GetField("_DataDic", statics)?.GetValue(null) as IDictionary)?.Clear();
            FieldInfo fake = table.GetField("_m_FakeData", statics);
            fake?.SetValue(null, Activator.CreateInstance(fake.FieldType));
        }
    }

    /// <summary>General.bytes: the game-wide settings (one table, no rows).</summary>
    static byte[] BuildGeneral()
    {
        var b = new FlatBufferBuilder(1024);
        // A new player's initial items (its heroes 9101 and 9104: a hero's item id is its actor id) and the
        // soldiers in its barracks; the teams (their unlock levels) and each team's hero slots (their unlock levels
        // and attack types: three melee in front, three ranged behind); its other items: hero exp (item 25), the
        // five runes of the first rune stage (3801 to 3805) and pieces of equipment: a head, a weapon and the
        // artifact 4301; ten basic reels of the altar; the archer's ten shards.
        General.StartPlayerInitialVector(b, 13);
        StructRewardItemlList.CreateStructRewardItemlList(b, 19105, 10);
        StructRewardItemlList.CreateStructRewardItemlList(b, 65, 10);
        foreach (int piece in new[] { 4301, 4104, 4101 })
            StructRewardItemlList.CreateStructRewardItemlList(b, piece, 1);
        for (int rune = 3805; rune >= 3801; rune--)
            StructRewardItemlList.CreateStructRewardItemlList(b, rune, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.ExpStive, 1000);
        StructRewardItemlList.CreateStructRewardItemlList(b, 9104, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, 9101, 1);
        VectorOffset playerInitial = b.EndVector();
        VectorOffset barracksSoldiers = General.CreateDefaultBarrackssoldiersVector(b, new[] { 9102 });
        VectorOffset barracksNum = General.CreateDefaultBarracksnumVector(b, new[] { 100 });
        // (shortcut) the fourth team unlocks at lord level 3 (the fifth is the arena's)
        VectorOffset teamUnlock = General.CreateArrayUnlockLevelVector(b, new sbyte[] { 1, 1, 1, 3, 1 });
        VectorOffset slotUnlock = General.CreateHeroUnlockLevelVector(b, new sbyte[] { 1, 1, 1, 1, 1, 1 });
        VectorOffset slotAttack = General.CreateHeroAttackTypeVector(b, new[] { 1, 1, 1, 2, 2, 2 });
        // The guild flag's frames, colours and icons (sprite sheet 10); a new guild's flag is the first of each.
        VectorOffset flagFrame = GuildFlagParts(b, 1), flagColor = GuildFlagParts(b, 11), flagIcon = GuildFlagParts(b, 21);
        // The online rewards: the online seconds each stage waits (the first is due at login) and its reward (NormalReward.bytes).
        VectorOffset onlineTime = General.CreateOnlineRewardTimeVector(b, new[] { 0, 1800 });
        VectorOffset onlineReward = General.CreateOnlineRewardNormalRewardIDVector(b, new[] { 1, 2 });
        VectorOffset signVipExp = General.CreateSignVipExpVector(b, new[] { 10, 20, 30, 40, 50, 60, 70 });
        // the rune stage from which each of a hero's passives is unlocked
        VectorOffset passiveRanks = General.CreateStratocracySkillLimitByRankVector(b, new[] { 0, 1 });
        // (effects) a visit's chest tiers: the expected progress each starts at, in whole visits (100%), as the visit list's sliders count it
        VectorOffset visitPer = General.CreateVisitPerVector(b, new[] { 0, 1, 2, 3, 4 });
        VectorOffset lowPub = General.CreateLowPubRefreshVector(b, new[] { 1001, 1002, 1003 }), seniorPub = General.CreateSeniorPubRefreshVector(b, new[] { 1004 });
        General.StartArenaVictoryRewardVector(b, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Medal, 20);
        VectorOffset arenaWin = b.EndVector();
        General.StartArenaFailRewardVector(b, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Medal, 5);
        VectorOffset arenaLoss = b.EndVector();
        // the prosperity's tiers (their lowest prosperity, the bonus they show, their bonus in all, to building
        // and to research, in ten-thousandths) and the bonus lost below a share of the most (pairs: share, bonus lost)
        VectorOffset prosperityLimits = General.CreateProsperityLimitListVector(b, new[] { 10, 50, 100 });
        VectorOffset prosperityBonus = General.CreateProsperityLimitBonusListVector(b, new[] { 500, 1000, 2000 });
        VectorOffset prosperityPer = General.CreateProsperityPerListVector(b, new[] { 500, 1000, 2000 });
        VectorOffset prosperityBuild = General.CreateProsperityPerListVector(b, new[] { 300, 600, 1000 });
        VectorOffset prosperityScience = General.CreateProsperityPerListVector(b, new[] { 200, 400, 1000 });
        VectorOffset prosperityPunishment = General.CreateProsperityPerPunishmentListVector(b, new[] { 5000, 1000, 10000, 500 });
        VectorOffset capitalRewardNum = General.CreateCapitalRewardNumVector(b, HegemonyCapitalRewardNum), capitalRewardId = General.CreateCapitalRewardIdVector(b, HegemonyCapitalRewardId);
        // the sciences the wall's development button opens (ScienceDoc ids), the first not studied to its top
        VectorOffset bartizanSciences = General.CreateBartizanScienceIdListVector(b, new[] { 601101 });
        // (citymisc) the wall's tower each of those sciences' levels gives (Actor 9110), the towers by level the wall window ranks
        VectorOffset bartizanActors = General.CreateBartizanActorIdListVector(b, new[] { 9110 }), towerLevel = General.CreateTowerLevelVector(b, new[] { 9110 });
        // (levels) the stars of a chapter's levels each of its three star boxes needs
        VectorOffset levelStarReward = General.CreateLevelStarRewardVector(b, new[] { 3, 9, 15 });
        // (buttons) the four emojis the chat's emoji panel lists (sprite sheet 8, 91 to 94)
        General.StartEmojiIconVector(b, 4);
        for (int i = 94; i >= 91; i--)
            StructGuildFlag.CreateStructGuildFlag(b, 8, i);
        VectorOffset emojiIcon = b.EndVector();
        General.StartGeneral(b);
        General.AddPlayerInitial(b, playerInitial);
        General.AddDefaultBarrackssoldiers(b, barracksSoldiers);
        General.AddDefaultBarracksnum(b, barracksNum);
        General.AddArrayUnlockLevel(b, teamUnlock);
        General.AddHeroUnlockLevel(b, slotUnlock);
        General.AddHeroAttackType(b, slotAttack);
        // the heroes' highest star and rune stage, the rune stages that unlock their passives
        General.AddCurrentMaxHeroStar(b, 2);
        // (effects) the heroes' highest level, the player's (PlayerExp's last), which the manual's cards show
        General.AddCurrentMaxHeroLevel(b, 5);
        // the altar's free normal draws a day; the seconds to the senior altar's free draw (a new player's first, and after each)
        General.AddNormalAltarFreeTimes(b, 1);
        General.AddFirstSeniorAltarCD(b, 86400);
        General.AddCurrentMaxHeroRank(b, 2);
        General.AddStratocracySkillLimitByRank(b, passiveRanks);
        // a hero's power: its base attributes' weighted sum, raised by PowerCalK × (PowerCalP + the shares' weighted sum)
        General.AddPowerCalK(b, 0.1f);
        General.AddPowerCalP(b, 1);
        // the badge of a hero's team: the first team's, the others' following it on the sheet
        General.AddTeamIcon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 41));
        // the heroes' camp icons
        General.AddActorCampTypeIconHistory(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 51));
        General.AddActorCampTypeIconMyth(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 52));
        General.AddActorCampTypeIconFantasy(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 53));
        // the frames of the soldiers a hero leads, of the green and blue qualities
        General.AddItemFrameGreen(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 17));
        General.AddItemFrameBlue(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 18));
        // the icons of a team's soldiers' attack, hp and defences, by their stars in the soldier switch
        General.AddSoldierPhyAtkIcon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 81));
        General.AddSoldierHPIcon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 82));
        General.AddSoldierPhyDefIcon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 83));
        General.AddSoldierMagDefIcon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 84));
        // the icons of the barracks' soldiers' kinds and of the magic barracks' soldiers, the witches
        General.AddDwarf(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 61));
        General.AddRaider(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 62));
        General.AddWing(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 63));
        General.AddArcher(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 64));
        General.AddWitch(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 65));
        // a castle whose wall fell burns half an hour, or until 10 diamonds quench it
        General.AddMainCityFireTime(b, 1800);
        General.AddFireExtinguishingNeedDiamonds(b, 10);
        // the VIP exp of the first to the seventh day logged in in a row (the seventh's from then on)
        General.AddSignVipExp(b, signVipExp);
        // the energy up to which an energy potion may be used
        General.AddEnergyBundleUseLimit(b, 200);
        // the activity the daily task window's bar is full at
        General.AddTaskMaxActivity(b, 100);
        // the pub's tasks: those a day and a basic reel draw, those a senior reel draws, a refresh's diamonds a task, the star condition's icon
        General.AddLowPubRefresh(b, lowPub);
        General.AddSeniorPubRefresh(b, seniorPub);
        General.AddPubRefreshCost(b, 20);
        General.AddPubStarCondition(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        // the activities' rank icons and backgrounds, the rank rewards' backgrounds, the points sources' pictures (sprite sheet 9)
        General.AddRankIcon1(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankIcon2(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankIcon3(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankBg0(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankBg1(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankBg2(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankBg3(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankBg4(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankRewardIcon1(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankRewardIcon2(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankRewardIcon3(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddRankRewardIcon4(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddActivityBuildingPicture(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddActivityResearchPicture(b, StructGuildFlag.CreateStructGuildFlag(b, 9, 1));
        General.AddWorldMapLoadRadius(b, 10);
        General.AddMarchInitialSpeed(b, 1f);
        // the tokens a march pays: hunt tokens for a normal or elite monster, war tokens to gather, attack
        // or help a city, attack a world city's wall or cell, garrison a cell; a world city visit's seconds and the visits a day
        General.AddNormalMonsterCostNum(b, 1);
        General.AddEliteMonsterCostNum(b, 2);
        General.AddGatherCostNum(b, 1);
        General.AddAttackCityCostNum(b, 1);
        General.AddHelpDefenseCostNum(b, 1);
        General.AddCityWallCost(b, 2);
        General.AddDefenseCityCostNum(b, 1);
        General.AddVisitTotalTime(b, 60);
        General.AddVisitDailyTime(b, 5);
        // (effects) the teams of a guild (and of the others) that may visit a city at once; the chest tiers; the icons of the
        // attributes a city's visits count (sheet 8)
        General.AddVisitNormalGroupLimit(b, 10);
        General.AddVisitPer(b, visitPer);
        General.AddCharmbuff(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 85));
        General.AddStrengthbuff(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 86));
        General.AddIntellectbuff(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 87));
        General.AddPhysiquebuff(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 88));
        // the goods a recall without a recall token offers to buy (Shop's 37)
        General.AddRecallTokenGoodId(b, 37);
        // the goods a scout's speed-up without a march speed-up offers to buy (Shop's 29)
        General.AddMarchSpeedUpGoodId(b, 29);
        General.AddGuildNameMin(b, 3);
        General.AddGuildNameMax(b, 16);
        General.AddGuildCodeMin(b, 3);
        General.AddGuildCodeMax(b, 3);
        // the guild languages to choose from (GuildLanguage_1 and _2); the contribution each help gives, for
        // the day's first five; the gifts a member keeps
        General.AddGuildLanguageCount(b, 2);
        General.AddGuildHelpRewardOnce(b, 10);
        General.AddGuildHelpRewardLimit(b, 5);
        General.AddGuildGiftLimit(b, 20);
        // an abandoned guild city is let go an hour later
        General.AddAbandonGuildCityCountDown(b, 3600);
        // the leaderboards' row backgrounds (the player's own, the first three, the rest) and the first three's icons
        General.AddRankBg0(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 70));
        General.AddRankBg1(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 71));
        General.AddRankBg2(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 72));
        General.AddRankBg3(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 73));
        General.AddRankBg4(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 74));
        General.AddRankIcon1(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 75));
        General.AddRankIcon2(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 76));
        General.AddRankIcon3(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 77));
        // the arena: five challenges a day, bought again for 50 diamonds; the medals of a win and of a loss
        General.AddArena1ChallengeNum(b, 5);
        General.AddArena1Price(b, 50);
        General.AddArenaVictoryReward(b, arenaWin);
        General.AddArenaFailReward(b, arenaLoss);
        // the prosperity: its tiers, 60 restored an hour, 2 diamonds a point restored at once
        General.AddProsperityLimitList(b, prosperityLimits);
        General.AddProsperityLimitBonusList(b, prosperityBonus);
        General.AddProsperityPerList(b, prosperityPer);
        General.AddProsperityPerBuildList(b, prosperityBuild);
        General.AddProsperityPerScienceList(b, prosperityScience);
        General.AddProsperityPerPunishmentList(b, prosperityPunishment);
        General.AddProsperityRestoreSpeed(b, 60);
        General.AddProsperityCostFix(b, 2f);
        // a player's name: its length (a Chinese character counts two) and the diamonds a rename after the first costs
        General.AddMasterNameMin(b, 4);
        General.AddMasterNameMax(b, 16);
        General.AddRePlayerName(b, 100);
        General.AddMailTitleLimit(b, 30);
        General.AddMailCharacterLimit(b, 500);
        General.AddBookMarksLimit(b, 50);
        // the bookmark list's icons of a common, a friend's and an enemy's bookmark
        General.AddBookMarksIconCommon(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 91));
        General.AddBookMarksIconFriend(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 92));
        General.AddBookMarksIconEnemy(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 93));
        General.AddWorldChatLevel(b, 5);
        General.AddWorldChatTime(b, 10);
        General.AddEmojiIcon(b, emojiIcon);
        // The battle's rules: rage, the damage formula, the wounded share, the time limit.
        General.AddHeroAngerMaxValue(b, 100);
        General.AddAddAngerByHPPercent(b, 10);
        General.AddAddAngerByHPPercentValue(b, 5);
        General.AddDamageCorrectionParameter(b, 1f);
        General.AddForceSlopeParameter(b, 0.01f);
        General.AddForceDisplacementParameter(b, 1f);
        General.AddForceIndexParameter(b, 1f);
        General.AddWoundedSoldiersPercent(b, 0.3f);
        General.AddDungeonBattleTime(b, 90);
        // The flash a hero's skill cast shows (Sfx.bytes); the frames of the heroes' portraits by quality.
        General.AddHeroSkilllFlashSfx(b, 1001);
        General.AddHeroFrameGreen(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 11));
        General.AddHeroFrameBlue(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 12));
        General.AddHeroFramePurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 13));
        General.AddHeroFrameOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 14));
        General.AddHeroFrameRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 15));
        General.AddHeroFrameGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 16));
        // the white frame, background and shard frame of the cards of heroes below purple (green and blue ones)
        General.AddHeroFrameWhite(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 19));
        General.AddHeroBgWhite(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 20));
        General.AddItemFragmentWhite(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 27));
        // The mail list's icons (letters, system mails); the items' frames and backgrounds by quality.
        General.AddMailIconSystem(b, StructGuildFlag.CreateStructGuildFlag(b, 7, 1));
        General.AddMailIconLetter(b, StructGuildFlag.CreateStructGuildFlag(b, 7, 2));
        General.AddItemFrameWhite(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 2));
        General.AddItemFramePurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 4));
        General.AddItemFrameOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 6));
        General.AddItemFrameRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 8));
        General.AddItemFrameGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 10));
        General.AddItemBgWhite(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 1));
        General.AddItemBgPurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 3));
        General.AddItemBgOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 5));
        General.AddItemBgRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 7));
        General.AddItemBgGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 9));
        // The flag; the heroes' portrait and level backgrounds by quality; the background music of the city,
        // the world, the guild and the battles (Audio.bytes).
        General.AddGuildFlagFrame(b, flagFrame);
        General.AddGuildFlagColor(b, flagColor);
        General.AddGuildFlagIcon(b, flagIcon);
        General.AddOnlineRewardTime(b, onlineTime);
        General.AddOnlineRewardNormalRewardID(b, onlineReward);
        General.AddHeroBgGreen(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 21));
        General.AddHeroBgBlue(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 22));
        General.AddHeroBgPurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 23));
        General.AddHeroBgOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 24));
        General.AddHeroBgRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 25));
        General.AddHeroBgGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 26));
        General.AddHeroLvBgGreen(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 31));
        General.AddHeroLvBgBlue(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 32));
        General.AddHeroLvBgPurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 33));
        General.AddHeroLvBgOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 34));
        General.AddHeroLvBgRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 35));
        General.AddHeroLvBgGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 36));
        General.AddBGMCity(b, 10001);
        General.AddBGMWorld(b, 10002);
        General.AddBGMGuild(b, 10003);
        General.AddBGMPvP(b, 10004);
        General.AddBGMPvE(b, 10005);
        // (main window) the icons of the main window's queue rows: building, research, astrology, ordnance, curing, recruiting
        General.AddQueueListIconBuild(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 61));
        General.AddQueueListIconScience(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 62));
        General.AddQueueListIconAstrology(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 63));
        General.AddQueueListIconApparatus(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 64));
        General.AddQueueListIconCure(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 65));
        General.AddQueueListIconSoldierPhysics(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 66));
        General.AddQueueListIconSoldierMagic(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 67));
        // (citymisc) a scout's queue row
        General.AddQueueListIconScout(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 68));
        // (queue) a march's queue row
        General.AddQueueListIconMarchAndReturn(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 69));
        // (hegemony) a capital's awards: NormalReward 1 for two members, NormalReward 2 for one (RefDataFiles.Hegemony.cs)
        General.AddCapitalRewardNum(b, capitalRewardNum);
        General.AddCapitalRewardId(b, capitalRewardId);
        General.AddBartizanScienceIdList(b, bartizanSciences);
        General.AddBartizanActorIdList(b, bartizanActors);
        General.AddTowerLevel(b, towerLevel);
        // (levels) a level's sweep: at most five fights at once; the chapters' star boxes (ChapterDoc.bytes)
        General.AddSweepLimit(b, 5);
        General.AddLevelStarReward(b, levelStarReward);
        General.FinishGeneralBuffer(b, General.EndGeneral(b));
        return b.SizedByteArray();
    }

    /// <summary>Sfx.bytes: the battle's effects every battle preloads, the hero skill flash (1001) and
    /// the commanders' skill effect (900001).</summary>
    static byte[] BuildSfx()
    {
        var b = new FlatBufferBuilder(128);
        Offset<Sfx> sfx(int _id, int _subId)
        {
            Sfx.StartSfx(b);
            Sfx.AddId(b, _id);
            Sfx.AddMaxCacheCount(b, 5);
            Sfx.AddSfxIndex(b, StructCommonResource.CreateStructCommonResource(b, 6000, _subId));
            Sfx.AddDuration(b, 1000);
            return Sfx.EndSfx(b);
        }
        var rows = new[] { sfx(1001, 1), sfx(900001, 2) };
        SfxRefData.FinishSfxRefDataBuffer(b, SfxRefData.CreateSfxRefData(b, SfxRefData.CreateSfxsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>CityMap.bytes: area 1, the city's first area, unlocked for a new player; its terrain is terrain_1, its lock
    /// in the main scene Map_1_Lock (the main scene's placeholder has none, as the area starts unlocked).</summary>
    static byte[] BuildCityMap()
    {
        var b = new FlatBufferBuilder(256);
        StringOffset name = b.CreateString("CityMap_1"), tag = b.CreateString("Map_1"), go = b.CreateString("Map_1_Lock");
        CityMap.StartCityMap(b);
        CityMap.AddId(b, 1);
        CityMap.AddName(b, name);
        CityMap.AddMapTag(b, tag);
        CityMap.AddFileName(b, StructCommonResource.CreateStructCommonResource(b, 1, 1));
        CityMap.AddGo(b, go);
        Offset<CityMap> area = CityMap.EndCityMap(b);
        CityMapRefData.FinishCityMapRefDataBuffer(b, CityMapRefData.CreateCityMapRefData(b, CityMapRefData.CreateCityMapsVector(b, new[] { area })));
        return b.SizedByteArray();
    }

    /// <summary>Reward.bytes: reward 1, the first levels' drop: two of 80 to 120 stone and 50 team exp; reward 2, a map monster's: 100 wood and 50 stone.</summary>
    static byte[] BuildReward()
    {
        var b = new FlatBufferBuilder(128);
        Reward.StartRewardNumVector(b, 1);
        StructRewardNum.CreateStructRewardNum(b, 2, 1);
        VectorOffset num = b.EndVector();
        Reward.StartRewardItemVector(b, 2);
        StructRewardItem.CreateStructRewardItem(b, (int)EnumItemType.TeamExp, 50, 50, 1);
        StructRewardItem.CreateStructRewardItem(b, (int)EnumItemType.Stone, 80, 120, 1);
        VectorOffset items = b.EndVector();
        Offset<Reward> first = Reward.CreateReward(b, id: 1, rewardNumOffset: num, rewardItemOffset: items);
        // a beaten map monster's drop: 100 wood and 50 stone
        Reward.StartRewardNumVector(b, 1);
        StructRewardNum.CreateStructRewardNum(b, 2, 1);
        VectorOffset monsterNum = b.EndVector();
        Reward.StartRewardItemVector(b, 2);
        StructRewardItem.CreateStructRewardItem(b, (int)EnumItemType.Wood, 100, 100, 1);
        StructRewardItem.CreateStructRewardItem(b, (int)EnumItemType.Stone, 50, 50, 1);
        VectorOffset monsterItems = b.EndVector();
        Offset<Reward> monster = Reward.CreateReward(b, id: 2, rewardNumOffset: monsterNum, rewardItemOffset: monsterItems);
        RewardRefData.FinishRewardRefDataBuffer(b, RewardRefData.CreateRewardRefData(b, RewardRefData.CreateRewardsVector(b, new[] { first, monster })));
        return b.SizedByteArray();
    }

    /// <summary>HeroExp.bytes: the exp a hero needs at levels 1 to 5 for the next level.</summary>
    static byte[] BuildHeroExp()
    {
        var b = new FlatBufferBuilder(128);
        var levels = Enumerable.Range(1, 5).Select(level => HeroExp.CreateHeroExp(b, level, 100 << (level - 1))).ToArray();
        HeroExpRefData.FinishHeroExpRefDataBuffer(b, HeroExpRefData.CreateHeroExpRefData(b, HeroExpRefData.CreateHeroExpsVector(b, levels)));
        return b.SizedByteArray();
    }

    /// <summary>TaskBaseDoc.bytes: the task kinds "upgrade a building" and "challenge in the arena" (keyed by their task type): name, text, icon.</summary>
    static byte[] BuildTaskBaseDoc()
    {
        var b = new FlatBufferBuilder(256);
        StringOffset name = b.CreateString("Task_SingleBuildingUpgrade"), des = b.CreateString("TaskDes_SingleBuildingUpgrade");
        TaskBaseDoc.StartTaskIconVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 9, 1);
        VectorOffset icon = b.EndVector();
        var upgrade = TaskBaseDoc.CreateTaskBaseDoc(b, id: (int)EnumTaskType.SingleBuildingUpgrade, taskType: EnumTaskType.SingleBuildingUpgrade,
            taskNameOffset: name, taskDesOffset: des, taskIconOffset: icon);
        // the daily tasks' kinds: a lord buff used, a pub task sent; the arena challenge
        var daily = new[] { EnumTaskType.EudallordBuff, EnumTaskType.PubTask }.Select(type => TaskBaseDoc.CreateTaskBaseDoc(b, id: (int)type, taskType: type,
            taskNameOffset: b.CreateString("Task_" + type), taskDesOffset: b.CreateString("TaskDes_" + type), taskIconOffset: Icon(b, 9, 1)));
        var arena = TaskBaseDoc.CreateTaskBaseDoc(b, id: (int)EnumTaskType.ArenaChallenge, taskType: EnumTaskType.ArenaChallenge,
            taskNameOffset: b.CreateString("Task_ArenaChallenge"), taskDesOffset: b.CreateString("TaskDes_ArenaChallenge"), taskIconOffset: Icon(b, 9, 2));
        TaskBaseDocRefData.FinishTaskBaseDocRefDataBuffer(b, TaskBaseDocRefData.CreateTaskBaseDocRefData(b, TaskBaseDocRefData.CreateTaskBaseDocsVector(b, new[] { upgrade, arena }.Concat(daily).ToArray())));
        return b.SizedByteArray();
    }

    /// <summary>
    /// TaskListDoc.bytes: main-line tasks 101 (the castle, building 1, at level 2; 500 wood) and its next,
    /// 102 (the castle at level 3; 300 stone) and its next, 103 (a challenge in the arena; 100 wood); the road to conquest's tasks 201 (the castle at level 2; 200 stone)
    /// and 202 (the castle at level 3; 400 wood). The level asked for is the second requirement. The daily tasks and the
    /// novice guide chapters' tasks follow (RefDataFiles.Daily.cs).
    /// </summary>
    static byte[] BuildTaskListDoc()
    {
        var b = new FlatBufferBuilder(512);
        Offset<TaskListDoc> task(int _id, int _level, int _next, EnumItemType _reward, int _num, EnumTagType _main = EnumTagType.MainLine)
        {
            VectorOffset require = TaskListDoc.CreateRequireListVector(b, new[] { 1, _level });
            TaskListDoc.StartRewardItemVector(b, 1);
            StructRewardItemlList.CreateStructRewardItemlList(b, (int)_reward, _num);
            VectorOffset reward = b.EndVector();
            return TaskListDoc.CreateTaskListDoc(b, id: _id, taskMainType: _main, taskType: EnumTaskType.SingleBuildingUpgrade,
                requireListOffset: require, taskRequireProgress: 2, nextTaskId: _next, RecommendPriority: 1, mainTaskType: EnumMainTaskType.Build,
                rewardItemOffset: reward);
        }
        // 103, after 102: a challenge in the arena (one; 100 wood)
        VectorOffset arenaRequire = TaskListDoc.CreateRequireListVector(b, new[] { 1 });
        TaskListDoc.StartRewardItemVector(b, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Wood, 100);
        VectorOffset arenaReward = b.EndVector();
        var arena = TaskListDoc.CreateTaskListDoc(b, id: 103, taskMainType: EnumTagType.MainLine, taskType: EnumTaskType.ArenaChallenge,
            requireListOffset: arenaRequire, taskRequireProgress: 1, RecommendPriority: 1, mainTaskType: EnumMainTaskType.Challenge, rewardItemOffset: arenaReward);
        var rows = new[] { task(101, 2, 102, EnumItemType.Wood, 500), task(102, 3, 103, EnumItemType.Stone, 300), arena,
            task(201, 2, 0, EnumItemType.Stone, 200, EnumTagType.RoadToConquest), task(202, 3, 0, EnumItemType.Wood, 400, EnumTagType.RoadToConquest) }
            .Concat(DailyAndChapterTaskRows(b)).ToArray();
        TaskListDocRefData.FinishTaskListDocRefDataBuffer(b, TaskListDocRefData.CreateTaskListDocRefData(b, TaskListDocRefData.CreateTaskListDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>TaskRoadToConquestDoc.bytes: the road to conquest's tasks (TaskListDoc's 201 and 202): their text and icon.</summary>
    static byte[] BuildTaskRoadToConquestDoc()
    {
        var b = new FlatBufferBuilder(256);
        Offset<TaskRoadToConquestDoc> row(int _id)
        {
            StringOffset des = b.CreateString("RoadToConquestDes_" + _id);
            return TaskRoadToConquestDoc.CreateTaskRoadToConquestDoc(b, id: _id, roadToConquestDesOffset: des, roadToConquestSpiteOffset: Icon(b, 9, 1));
        }
        var rows = new[] { row(201), row(202) };
        TaskRoadToConquestDocRefData.FinishTaskRoadToConquestDocRefDataBuffer(b,
            TaskRoadToConquestDocRefData.CreateTaskRoadToConquestDocRefData(b, TaskRoadToConquestDocRefData.CreateTaskRoadToConquestDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
