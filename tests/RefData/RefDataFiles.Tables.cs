// The tables of the game's windows: the items, and the rows
// that the science, astrology, talent, altar, vip, guild, title, rank, unlock and audio windows read, each in
// its plainest working form. Sprite sheets: 9 the items, 10 the guild flags, 12 the portraits, 13 the vip
// badges, 14 the sciences, 15 the astrologies, 16 the talents, 17 the titles, 40/41 the ranks.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    static VectorOffset Icon(FlatBufferBuilder b, int _mainId, int _subId)
    {
        b.StartVector(8, 1, 4);
        StructCommonResource.CreateStructCommonResource(b, _mainId, _subId);
        return b.EndVector();
    }

    /// <summary>Three parts of the guild flag (sprite sheet 10, _firstSubId on), the first of them first.</summary>
    static VectorOffset GuildFlagParts(FlatBufferBuilder b, int _firstSubId)
    {
        b.StartVector(8, 3, 4);
        for (int i = 2; i >= 0; i--)
            StructGuildFlag.CreateStructGuildFlag(b, 10, _firstSubId + i);
        return b.EndVector();
    }

    /// <summary>
    /// Item.bytes: the resources the castle upgrade costs and the tasks give, the gold, iron and grain the resource buildings make, the team exp a level gives, the VIP exp
    /// the player's levels give, the diamonds, bought (12) and free (17) (and item 1, as the altars count them), the lord's talent points (31 interior, 30 military) (a resource's item id is
    /// its item type) and the icons of their trees (50, 49); the altar's reels (65, 66) and the speed-up items (101 to 104, SpeedUp's rows),
    /// kept in the backpack, which the altar gives (their source, ProduceDoc 1); the gold the items sell for (item 2, as the guild donation counts it), the guild
    /// currency (32) and the arena's medals (33); the items with an effect (RefDataFiles.Items.cs). Each with its icon (sprite sheet 9, the item's id).
    /// </summary>
    static byte[] BuildItem()
    {
        var b = new FlatBufferBuilder(2048);
        Offset<Item> item(int _id, EnumItemType _type, string _name, bool _inBag = false, EnumQuality _quality = EnumQuality.purple, int _source = 0, EnumItemButton[] _buttons = null)
        {
            VectorOffset icon = Icon(b, 9, _id);
            VectorOffset buttons = _buttons != null ? Item.CreateItemButtonVector(b, _buttons)
                : _source != 0 ? Item.CreateItemButtonVector(b, new[] { EnumItemButton.Acquire }) : default(VectorOffset);
            VectorOffset sources = _source != 0 ? Item.CreateProduceIdListVector(b, new[] { _source }) : default(VectorOffset);
            return Item.CreateItem(b, id: _id, itemNameOffset: b.CreateString(_name), itemType: _type, quality: _inBag ? _quality : EnumQuality.None, showInBag: _inBag,
                nameKeyOffset: b.CreateString(_name), iconOffset: icon, desOffset: b.CreateString(_name + "_Des"),
                ItemButtonOffset: buttons, produceIdListOffset: sources);
        }
        var rows = new[]
        {
            item((int)EnumItemType.Wood, EnumItemType.Wood, "Item_Wood"), item((int)EnumItemType.Stone, EnumItemType.Stone, "Item_Stone"),
            item((int)EnumItemType.Gold, EnumItemType.Gold, "Item_Gold"), item((int)EnumItemType.Iron, EnumItemType.Iron, "Item_Iron"),
            item((int)EnumItemType.Grain, EnumItemType.Grain, "Item_Grain"),
            item((int)EnumItemType.TeamExp, EnumItemType.TeamExp, "Item_TeamExp"), item((int)EnumItemType.VipExp, EnumItemType.VipExp, "Item_VipExp"),
            item((int)EnumItemType.Diamond, EnumItemType.Diamond, "Item_Diamond"), item((int)EnumItemType.Diamond_S, EnumItemType.Diamond_S, "Item_Diamond_S"),
            item((int)EnumItemType.RusePoint, EnumItemType.RusePoint, "Item_RusePoint"), item((int)EnumItemType.TalentPoint, EnumItemType.TalentPoint, "Item_TalentPoint"),
            item(65, EnumItemType.None, "Item_BasicAltarReel", true, _source: 1), item(66, EnumItemType.None, "Item_SeniorAltarReel", true, _source: 1),
            // gold as item 2, as the donation window and the items' prices count it (and the rune stage window prices with it); the guild
            // currency the donations give, the arena's medals
            item(2, EnumItemType.Gold, "Item_Gold"), item((int)EnumItemType.GuildCurrency, EnumItemType.GuildCurrency, "Item_GuildCurrency"), item((int)EnumItemType.Medal, EnumItemType.Medal, "Item_Medal"),
            item(101, EnumItemType.SpeedUp, "Item_SpeedUp_101", true), item(102, EnumItemType.SpeedUp, "Item_SpeedUp_102", true),
            item(103, EnumItemType.SpeedUp, "Item_SpeedUp_103", true), item(104, EnumItemType.SpeedUp, "Item_SpeedUp_104", true),
            // the diamonds as item 1, as the altars' prices count them
            item(1, EnumItemType.Diamond, "Item_Diamond"),
            // the march tokens (the war token's row 1001, as 1 is the diamonds'), the recall token (37, which the march information asks
            // for), a march speed-up (29, which the march's and the scout's speed-ups count), a random move (used from the backpack) and a chosen move
            item(1001, EnumItemType.WarToken, "Item_WarToken"), item((int)EnumItemType.HuntToken, EnumItemType.HuntToken, "Item_HuntToken"),
            item(37, EnumItemType.None, "Item_RecallToken", true), item(29, EnumItemType.MarchSpeedUp, "Item_MarchSpeedUp", true),
            item(4001, EnumItemType.RandomMoveRoll, "Item_RandomMoveRoll", true, _buttons: new[] { EnumItemButton.Use }), item(4002, EnumItemType.SeniorMoveRoll, "Item_SeniorMoveRoll", true),
            // the icons the talent trees show beside their points: 49 the military tree's, 50 the interior tree's
            item(49, EnumItemType.None, "Item_RusePoint"), item(50, EnumItemType.None, "Item_TalentPoint"),
            // the heroes' exp, the runes of the first rune stage, the heroes' cards
            // (a card's id is its hero's, its quality the hero's: blue ones none; a drawn hero already had comes as its card), the archer's shards (their compound button)
            item((int)EnumItemType.ExpStive, EnumItemType.ExpStive, "Item_ExpStive"),
            item(3801, EnumItemType.Rune, "Item_Rune_3801", true), item(3802, EnumItemType.Rune, "Item_Rune_3802", true),
            item(3803, EnumItemType.Rune, "Item_Rune_3803", true), item(3804, EnumItemType.Rune, "Item_Rune_3804", true),
            item(3805, EnumItemType.Rune, "Item_Rune_3805", true),
            item(9101, EnumItemType.HeroCard, "ActorName_9101", true, EnumQuality.None), item(9104, EnumItemType.HeroCard, "ActorName_9104", true),
            item(9105, EnumItemType.HeroCard, "ActorName_9105", true, EnumQuality.None), item(19105, EnumItemType.HeroCardShard, "Item_Shard_9105", true, EnumQuality.None, _buttons: new[] { EnumItemButton.Compound }),
            // the pieces of equipment of the four slots (purple) and the artifact 4301 (orange)
            item(4101, EnumItemType.Equip, "Item_Equip_4101", true), item(4102, EnumItemType.Equip, "Item_Equip_4102", true),
            item(4103, EnumItemType.Equip, "Item_Equip_4103", true), item(4104, EnumItemType.Equip, "Item_Equip_4104", true),
            item(4301, EnumItemType.Artifact, "Item_Artifact_4301", true, EnumQuality.orange),
        }.Concat(ItemEffectRows(b)).ToArray();
        ItemRefData.FinishItemRefDataBuffer(b, ItemRefData.CreateItemRefData(b, ItemRefData.CreateItemsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ScienceTypeDoc.bytes: the academy's sciences, the first three of each tree (id: tree * 1000 + n) and the castle
    /// defence's wall repair (2011, which the wall reads), up to level 5 each; the bartizan (6011, the wall's development button's).
    /// </summary>
    static byte[] BuildScienceTypeDoc()
    {
        var b = new FlatBufferBuilder(2048);
        var ids = Enumerable.Range(1, 8).SelectMany(tree => Enumerable.Range(1, 3).Select(n => tree * 1000 + n)).Append(2011).OrderBy(id => id);
        var rows = ids.Select(id =>
        {
            VectorOffset icon = Icon(b, 14, id);
            return ScienceTypeDoc.CreateScienceTypeDoc(b, id: id, scienceIntroduceOffset: b.CreateString("ScienceDes_" + id), scienceLvLimt: 5,
                scienceNameOffset: b.CreateString("Science_" + id), scienceIconOffset: icon);
        }).Append(ScienceTypeDoc.CreateScienceTypeDoc(b, id: 6011, scienceIntroduceOffset: b.CreateString("ScienceDes_6011"), scienceLvLimt: 5,
            scienceNameOffset: b.CreateString("Science_6011"), scienceIconOffset: Icon(b, 14, 6011))).ToArray();
        ScienceTypeDocRefData.FinishScienceTypeDocRefDataBuffer(b, ScienceTypeDocRefData.CreateScienceTypeDocRefData(b, ScienceTypeDocRefData.CreateScienceTypeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>AstrologyTypeDoc.bytes: the astrologies 1 to 3 (their passive types), up to level 5 each.</summary>
    static byte[] BuildAstrologyTypeDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = Enumerable.Range(1, 3).Select(id =>
        {
            VectorOffset icon = Icon(b, 15, id);
            return AstrologyTypeDoc.CreateAstrologyTypeDoc(b, id: id, astrologyIconOffset: icon, astrologyNameOffset: b.CreateString("Astrology_" + id),
                skillLvMax: 5, skillReleaseTime: 10);
        }).ToArray();
        AstrologyTypeDocRefData.FinishAstrologyTypeDocRefDataBuffer(b, AstrologyTypeDocRefData.CreateAstrologyTypeDocRefData(b, AstrologyTypeDocRefData.CreateAstrologyTypeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>AstrologyDoc.bytes: the astrologies' levels 0 to 5 (id: passive type * 100 + level): the wood and stone to the next level.</summary>
    static byte[] BuildAstrologyDoc()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = Enumerable.Range(1, 3).SelectMany(type => Enumerable.Range(0, 6).Select(level =>
        {
            AstrologyDoc.StartCostTypeVector(b, level < 5 ? 2 : 0);
            if (level < 5)
            {
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, 100 * (level + 1));
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, 200 * (level + 1));
            }
            VectorOffset cost = b.EndVector();
            return AstrologyDoc.CreateAstrologyDoc(b, id: type * 100 + level, costTypeOffset: cost, passiveType: type, skillLv: level);
        })).ToArray();
        AstrologyDocRefData.FinishAstrologyDocRefDataBuffer(b, AstrologyDocRefData.CreateAstrologyDocRefData(b, AstrologyDocRefData.CreateAstrologyDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>MasterSkillTypeDoc.bytes: the lord's talents, 101 and 102 of the interior tree, 201 and 202 of the military one, up to level 3.</summary>
    static byte[] BuildMasterSkillTypeDoc()
    {
        var b = new FlatBufferBuilder(512);
        var rows = new[] { 101, 102, 201, 202 }.Select(id =>
        {
            VectorOffset icon = Icon(b, 16, id);
            return MasterSkillTypeDoc.CreateMasterSkillTypeDoc(b, id: id, scienceNameOffset: b.CreateString("Talent_" + id), scienceLvLimt: 3, ScienceIconOffset: icon,
                scienceType: id < 200 ? EnumMasterSkillType.Talent : EnumMasterSkillType.Military, scienceIntroduceOffset: b.CreateString("TalentDes_" + id));
        }).ToArray();
        MasterSkillTypeDocRefData.FinishMasterSkillTypeDocRefDataBuffer(b, MasterSkillTypeDocRefData.CreateMasterSkillTypeDocRefData(b, MasterSkillTypeDocRefData.CreateMasterSkillTypeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// MasterSkillDoc.bytes: the talents' levels 0 to 3 (id: talent * 100 + level): the talent points to the next
    /// level (1) and the prerequisite (the second talent of a tree asks its first at level 1); each level's effect is its
    /// PassiveSkillDoc row (SciencePlusType PassiveSkill, the same id).
    /// </summary>
    static byte[] BuildMasterSkillDoc()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = new[] { 101, 102, 201, 202 }.SelectMany(talent => Enumerable.Range(0, 4).Select(level =>
        {
            VectorOffset require = MasterSkillDoc.CreateRequireId2Vector(b, talent % 100 == 2 ? new[] { (talent - 1) * 100 + 1 } : new int[0]);
            return MasterSkillDoc.CreateMasterSkillDoc(b, id: talent * 100 + level, scienceId: talent, scienceLv: level, sciencePlusType: EnumSciencePlusType.PassiveSkill,
                requireId2Offset: require, cost: level < 3 ? 1 : 0);
        })).ToArray();
        MasterSkillDocRefData.FinishMasterSkillDocRefDataBuffer(b, MasterSkillDocRefData.CreateMasterSkillDocRefData(b, MasterSkillDocRefData.CreateMasterSkillDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// The effects of the sciences' and talents' levels (ScienceDoc and MasterSkillDoc, SciencePlusType PassiveSkill) and of the
    /// world cities' city sciences (CityScienceDoc's ScienceValue: 4900 + the city science): the study, its levels, the passive
    /// effect, its value type and value a level (a share in ten-thousandths). No passive effect names the gathering (city science 2).
    /// </summary>
    static readonly (int study, int levels, EnumPassiveEffectType effect, EnumBuffValueType type, int value)[] s_studyEffects =
    {
        (1001, 5, EnumPassiveEffectType.EnergyLimit, EnumBuffValueType.Value, 5), (2011, 1, EnumPassiveEffectType.ReWallDur, EnumBuffValueType.Percent, 1000),
        (101, 3, EnumPassiveEffectType.HuntTokenLimit, EnumBuffValueType.Value, 1), (102, 3, EnumPassiveEffectType.WarTokenLimit, EnumBuffValueType.Value, 1),
        (201, 3, EnumPassiveEffectType.SoldierPhyAtk, EnumBuffValueType.Percent, 300), (202, 3, EnumPassiveEffectType.MarchSpdAllBonusPer, EnumBuffValueType.Percent, 500),
        (4901, 2, EnumPassiveEffectType.SoldierPhyAtk, EnumBuffValueType.Percent, 200), (4902, 2, EnumPassiveEffectType.None, EnumBuffValueType.Percent, 500),
    };

    /// <summary>PassiveSkillDoc.bytes' rows of the studies' levels (id study * 100 + level).</summary>
    static Offset<PassiveSkillDoc>[] StudyEffectRows(FlatBufferBuilder b)
    {
        return s_studyEffects.SelectMany(e => Enumerable.Range(1, e.levels).Select(level => PassiveSkillDoc.CreatePassiveSkillDoc(b, id: e.study * 100 + level,
            buffValueType: e.type, skillType: (int)e.effect, value: e.value * level))).ToArray();
    }

    /// <summary>
    /// SkillSummaryDoc.bytes: the lord's attribute overview, its interior tab (the limits, the wall) and its military tab (the
    /// troops), each a title (no effect) and the rows of the effects the studies give (their names SkillSummary_ + id).
    /// </summary>
    static byte[] BuildSkillSummaryDoc()
    {
        var b = new FlatBufferBuilder(512);
        var lines = new (EnumMasterSkillType tab, EnumPassiveEffectType effect, EnumBuffValueType type)[]
        {
            (EnumMasterSkillType.Talent, EnumPassiveEffectType.None, EnumBuffValueType.None), (EnumMasterSkillType.Talent, EnumPassiveEffectType.EnergyLimit, EnumBuffValueType.Value),
            (EnumMasterSkillType.Talent, EnumPassiveEffectType.HuntTokenLimit, EnumBuffValueType.Value), (EnumMasterSkillType.Talent, EnumPassiveEffectType.WarTokenLimit, EnumBuffValueType.Value),
            (EnumMasterSkillType.Talent, EnumPassiveEffectType.None, EnumBuffValueType.None), (EnumMasterSkillType.Talent, EnumPassiveEffectType.ReWallDur, EnumBuffValueType.Percent),
            (EnumMasterSkillType.Military, EnumPassiveEffectType.None, EnumBuffValueType.None), (EnumMasterSkillType.Military, EnumPassiveEffectType.SoldierPhyAtk, EnumBuffValueType.Percent),
            (EnumMasterSkillType.Military, EnumPassiveEffectType.MarchSpdAllBonusPer, EnumBuffValueType.Percent),
        };
        var rows = lines.Select((l, i) => SkillSummaryDoc.CreateSkillSummaryDoc(b, i + 1, l.tab, b.CreateString("SkillSummary_" + (i + 1)), l.effect, l.type)).ToArray();
        SkillSummaryDocRefData.FinishSkillSummaryDocRefDataBuffer(b, SkillSummaryDocRefData.CreateSkillSummaryDocRefData(b, SkillSummaryDocRefData.CreateSkillSummaryDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>MasterIconDoc.bytes: the lord's portraits 1 to 3 (sprite sheet 12), open from the start, of the heroes 9101, 9104
    /// and 9105 (their hero items' quality frames the portrait).</summary>
    static byte[] BuildMasterIconDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = Enumerable.Range(1, 3).Select(id =>
        {
            MasterIconDoc.StartMasterIconDoc(b);
            MasterIconDoc.AddId(b, id);
            MasterIconDoc.AddHeroId(b, new[] { 9101, 9104, 9105 }[id - 1]);
            MasterIconDoc.AddMasterIcon(b, StructCommonResource.CreateStructCommonResource(b, 12, id));
            return MasterIconDoc.EndMasterIconDoc(b);
        }).ToArray();
        MasterIconDocRefData.FinishMasterIconDocRefDataBuffer(b, MasterIconDocRefData.CreateMasterIconDocRefData(b, MasterIconDocRefData.CreateMasterIconDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>WordColorDoc.bytes: the text colours the windows name by key (rich text openings): 20 white, 23 grey, 24 cyan, 28 red.</summary>
    static byte[] BuildWordColorDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { (20, "<color=#FFFFFFFF>"), (23, "<color=#878787FF>"), (24, "<color=#00FFFFFF>"), (28, "<color=#E14848FF>") }
            .Select(c => WordColorDoc.CreateWordColorDoc(b, c.Item1, b.CreateString(c.Item2))).ToArray();
        WordColorDocRefData.FinishWordColorDocRefDataBuffer(b, WordColorDocRefData.CreateWordColorDocRefData(b, WordColorDocRefData.CreateWordColorDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// Vip.bytes: vip levels 0 to 3 (keyed by level): the exp to the next level, the energy and token limits, the
    /// badge (sprite sheet 13) and the privileges the vip window lists.
    /// </summary>
    static byte[] BuildVip()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = Enumerable.Range(0, 4).Select(level =>
        {
            VectorOffset icon = Icon(b, 13, level);
            VectorOffset types = Vip.CreateVipPrivilegeTypeVector(b, new[] { b.CreateString("vipEnergyLimit"), b.CreateString("vipFreeSpeedUpTime") });
            VectorOffset values = Vip.CreateVipPrivilegeValueVector(b, new[] { 60f + 10 * level, 300f * (level + 1) });
            return Vip.CreateVip(b, id: level, iconOffset: icon, vipEnergyLimit: 60 + 10 * level, vipExp: 100 << level, vipHuntTokenLimit: 10 + level,
                vipLv: level, vipMarchSpeedUpTimes: level + 1, vipNameOffset: b.CreateString("Vip" + level), vipPrivilegeTypeOffset: types,
                vipPrivilegeValueOffset: values, vipWarTokenLimit: 20 + level,
                // the daily fights of a normal and of an elite level, which the level window checks
                vipLevelTimeMax: 10, vipEliteLevelTimeMax: 5);
        }).ToArray();
        VipRefData.FinishVipRefDataBuffer(b, VipRefData.CreateVipRefData(b, VipRefData.CreateVipsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// AltarDoc.bytes: the altar's draws, 1 normal (basic reels) and 2 senior (senior reels, else diamonds; the
    /// points that open the altar's reward); their pools, AltarLibraryDoc 1 and 2; 3 the activity altar's
    /// pool (its door's AltarId; its draw is priced as the senior's), AltarLibraryDoc 2.
    /// </summary>
    static byte[] BuildAltarDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[]
        {
            AltarDoc.CreateAltarDoc(b, id: (int)EnumAltarType.Normal, item1oncePrice: 1, item1tenTimesPrice: 10,
                altarLibraryListOffset: AltarDoc.CreateAltarLibraryListVector(b, new[] { 1 })),
            AltarDoc.CreateAltarDoc(b, id: (int)EnumAltarType.Senior, item1oncePrice: 1, item1tenTimesPrice: 10, item2oncePrice: 200, item2tenTimesPrice: 1800, rewardPoint: 100f,
                altarLibraryListOffset: AltarDoc.CreateAltarLibraryListVector(b, new[] { 2 })),
            AltarDoc.CreateAltarDoc(b, id: (int)EnumAltarType.Activity, altarLibraryListOffset: AltarDoc.CreateAltarLibraryListVector(b, new[] { 2 })),
        };
        AltarDocRefData.FinishAltarDocRefDataBuffer(b, AltarDocRefData.CreateAltarDocRefData(b, AltarDocRefData.CreateAltarDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GuildDonate.bytes: the guild's donations, 1 normal (1000 gold) and 2 advanced (50 diamonds): the guild exp,
    /// liveness and contribution each gives, and the guild currency it rewards.
    /// </summary>
    static byte[] BuildGuildDonate()
    {
        var b = new FlatBufferBuilder(256);
        Offset<GuildDonate> donate(int _id, EnumItemType _cost, int _costNum, int _reward)
        {
            GuildDonate.StartDonateCostVector(b, 1);
            StructCostMaterialList.CreateStructCostMaterialList(b, (int)_cost, _costNum);
            VectorOffset cost = b.EndVector();
            GuildDonate.StartDonateRewardVector(b, 1);
            StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.GuildCurrency, _reward);
            VectorOffset reward = b.EndVector();
            return GuildDonate.CreateGuildDonate(b, id: _id, donateCostOffset: cost, donateRewardOffset: reward, guildContribution: _reward,
                guildExp: _reward * 2, guildLiveness: _reward / 2);
        }
        var rows = new[] { donate(1, EnumItemType.Gold, 1000, 10), donate(2, EnumItemType.Diamond, 50, 60) };
        GuildDonateRefData.FinishGuildDonateRefDataBuffer(b, GuildDonateRefData.CreateGuildDonateRefData(b, GuildDonateRefData.CreateGuildDonatesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GuildJurisdictionDoc.bytes: each guild job's rights, keyed by the job + 1 as the windows read it: the
    /// president all, the vice president all but the name, code and flag, the guardian the applications and notices,
    /// the elite and the member none.
    /// </summary>
    static byte[] BuildGuildJurisdictionDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[]
        {
            GuildJurisdictionDoc.CreateGuildJurisdictionDoc(b, 2, true, true, true, true, true, true, true, true),
            GuildJurisdictionDoc.CreateGuildJurisdictionDoc(b, 3, true, false, false, true, true, false, true, true),
            GuildJurisdictionDoc.CreateGuildJurisdictionDoc(b, 4, auditApplication: true, changeInternalRep: true, changePublicRep: true),
            GuildJurisdictionDoc.CreateGuildJurisdictionDoc(b, 5),
            GuildJurisdictionDoc.CreateGuildJurisdictionDoc(b, 6),
        };
        GuildJurisdictionDocRefData.FinishGuildJurisdictionDocRefDataBuffer(b, GuildJurisdictionDocRefData.CreateGuildJurisdictionDocRefData(b, GuildJurisdictionDocRefData.CreateGuildJurisdictionDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapTitle.bytes: the kingdom's titles: the king (1, the first row) and the personal titles 2 to 4 (two good, one bad), each with
    /// its effect, a passive (PassiveSkillDoc 500100 + id); the guild titles 5 (good: attack +5%, as title 2) and 6 (bad: defence -5%, as title 4).
    /// </summary>
    static byte[] BuildGrandMapTitle()
    {
        var b = new FlatBufferBuilder(512);
        var rows = Enumerable.Range(1, 4).Select(id =>
        {
            VectorOffset icon = Icon(b, 17, id);
            GrandMapTitle.StartTitleBuffIdListVector(b, 1);
            StructSciencePlus.CreateStructSciencePlus(b, 500100 + id, EnumSciencePlusType.PassiveSkill);
            VectorOffset buffs = b.EndVector();
            return GrandMapTitle.CreateGrandMapTitle(b, id: id, iconOffset: icon, isBuff: id != 4, nameKeyOffset: b.CreateString("Title_" + id), titleBuffIdListOffset: buffs);
        }).Concat(new[] { 5, 6 }.Select(id =>
        {
            VectorOffset icon = Icon(b, 17, id);
            GrandMapTitle.StartTitleBuffIdListVector(b, 1);
            StructSciencePlus.CreateStructSciencePlus(b, id == 5 ? 500102 : 500104, EnumSciencePlusType.PassiveSkill);
            VectorOffset buffs = b.EndVector();
            return GrandMapTitle.CreateGrandMapTitle(b, id: id, iconOffset: icon, isBuff: id == 5, nameKeyOffset: b.CreateString("Title_" + id), type: EnumGrandMapTitleType.Guild,
                titleBuffIdListOffset: buffs);
        })).ToArray();
        GrandMapTitleRefData.FinishGrandMapTitleRefDataBuffer(b, GrandMapTitleRefData.CreateGrandMapTitleRefData(b, GrandMapTitleRefData.CreateGrandMapTitlesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// MilitaryRankDoc.bytes: the ranks 0 (a new player's, none) to 9: their names, badges, and the player level and feats each asks;
    /// from rank 1 their bonuses (the heroes' attack and defence +1% a rank), daily reward (1000 wood a rank) and promotion reward
    /// (50 diamonds a rank).
    /// </summary>
    static byte[] BuildMilitaryRankDoc()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = Enumerable.Range(0, 10).Select(id =>
        {
            StringOffset name = b.CreateString("MilitaryRank_" + id);
            VectorOffset icon = Icon(b, 40, id), number = Icon(b, 41, id);
            MilitaryRankDoc.StartBuffEffectVector(b, id > 0 ? 2 : 0);
            if (id > 0)
            {
                StructPassiveEffectType.CreateStructPassiveEffectType(b, EnumPassiveEffectType.HeroPhyDef, EnumBuffValueType.Percent, 100 * id);
                StructPassiveEffectType.CreateStructPassiveEffectType(b, EnumPassiveEffectType.HeroPhyAtk, EnumBuffValueType.Percent, 100 * id);
            }
            VectorOffset bonuses = b.EndVector();
            MilitaryRankDoc.StartRewardDayIdVector(b, id > 0 ? 1 : 0);
            if (id > 0)
                StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Wood, 1000 * id);
            VectorOffset daily = b.EndVector();
            MilitaryRankDoc.StartRewardUpIdVector(b, id > 0 ? 1 : 0);
            if (id > 0)
                StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Diamond, 50 * id);
            VectorOffset promotion = b.EndVector();
            return MilitaryRankDoc.CreateMilitaryRankDoc(b, id: id, rankNameOffset: name, militaryRankIconOffset: icon, militaryRankIconNumberOffset: number,
                playerLv: id * 5, feats: id * 100, rewardDayIdOffset: daily, rewardUpIdOffset: promotion, BuffEffectOffset: bonuses);
        }).ToArray();
        MilitaryRankDocRefData.FinishMilitaryRankDocRefDataBuffer(b, MilitaryRankDocRefData.CreateMilitaryRankDocRefData(b, MilitaryRankDocRefData.CreateMilitaryRankDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>NormalReward.bytes: the rewards a box or an award gives: 1 (500 wood), 2 (300 stone and 20 diamonds).</summary>
    static byte[] BuildNormalReward()
    {
        var b = new FlatBufferBuilder(256);
        NormalReward.StartRewardVector(b, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Wood, 500);
        VectorOffset first = b.EndVector();
        NormalReward.StartRewardVector(b, 2);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Diamond, 20);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Stone, 300);
        VectorOffset second = b.EndVector();
        var rows = new[] { NormalReward.CreateNormalReward(b, 1, first), NormalReward.CreateNormalReward(b, 2, second) };
        NormalRewardRefData.FinishNormalRewardRefDataBuffer(b, NormalRewardRefData.CreateNormalRewardRefData(b, NormalRewardRefData.CreateNormalRewardsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ArtifactAccessDoc.bytes: artifact 1's ways to be had: none listed yet (access 0, an empty list).</summary>
    static byte[] BuildArtifactAccessDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ArtifactAccessDoc.CreateArtifactAccessDoc(b, id: 1, acessIdListOffset: ArtifactAccessDoc.CreateAcessIdListVector(b, new int[0])) };
        ArtifactAccessDocRefData.FinishArtifactAccessDocRefDataBuffer(b, ArtifactAccessDocRefData.CreateArtifactAccessDocRefData(b, ArtifactAccessDocRefData.CreateArtifactAccessDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// FunctionOpenDoc.bytes: the functions that open later (keyed by function type): the hero manual at player level 5;
    /// the road to conquest, with no limit (its button shows while the player has road-to-conquest tasks); the altar, open
    /// from the start (an item source, ProduceDoc, reads its row).
    /// </summary>
    static byte[] BuildFunctionOpenDoc()
    {
        var b = new FlatBufferBuilder(128);
        StringOffset desc = b.CreateString("FunctionOpen_Manual");
        VectorOffset icon = Icon(b, 9, 1);
        var rows = new[] { FunctionOpenDoc.CreateFunctionOpenDoc(b, id: (int)EnumFunctionType.Manual, descOffset: desc, iconOffset: icon, state: 1,
            functionType: EnumFunctionType.Manual, limitType: EnumLimitType.Player, limitLevel: 5),
            FunctionOpenDoc.CreateFunctionOpenDoc(b, id: (int)EnumFunctionType.RoadTodConquest, state: 1, functionType: EnumFunctionType.RoadTodConquest),
            FunctionOpenDoc.CreateFunctionOpenDoc(b, id: (int)EnumFunctionType.Altar, functionType: EnumFunctionType.Altar) };
        FunctionOpenDocRefData.FinishFunctionOpenDocRefDataBuffer(b, FunctionOpenDocRefData.CreateFunctionOpenDocRefData(b, FunctionOpenDocRefData.CreateFunctionOpenDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// Audio.bytes: the sounds the code plays by id (mainId * 10000 + subId, from the blank bundle audio/audio_mainId):
    /// the background music (General's BGM*, bundle 1) and the windows' sounds (bundle 2).
    /// </summary>
    static byte[] BuildAudio()
    {
        var b = new FlatBufferBuilder(256);
        int[] ids = { 10001, 10002, 10003, 10004, 10005, 20012, 20013, 20035, 20040, 20057, 20058, 20092, 20093, 20094, 20108,
            20124, 20125, 20127, 20128, 20129, 20130, 20131 };
        var rows = ids.Select(id => Audio.CreateAudio(b, id)).ToArray();
        AudioRefData.FinishAudioRefDataBuffer(b, AudioRefData.CreateAudioRefData(b, AudioRefData.CreateAudiosVector(b, rows)));
        return b.SizedByteArray();
    }
}
