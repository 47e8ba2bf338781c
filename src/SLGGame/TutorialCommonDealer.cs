/*
 * Evaluates the catch-all tutorial condition, whose CommonType picks one of many game-state checks
 * over buildings, heroes, teams, items, windows and the world map. Each case computes a raw result
 * from singletons and open windows. A shared final step compares that result with the condition's
 * Satisfy flag, so Satisfy false asks for the check to fail. Several cases also depend on which
 * windows are shown, so the same game data can give different results. The hero-star case also
 * writes the matching hero's list index into TutorialMgr.
 */
using System.Collections.Generic;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using System;
using static SLGGame.HeroModule;
using System.Linq;

namespace SLGGame
{
    public class TutorialCommonDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.COMMON;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionCommon;
            // Cases that find nothing leave this false, which still satisfies a condition whose
            // Satisfy is false.
            bool result = false;
            switch (condition.CommonType)
            {
                case SLGTutorialConditionCommonType.FIRST_KILLMONSTER_WINDORC:
                    // A FirstKillMonsterSID of -1 marks no first kill yet; any other value counts.
                    result = !(Singleton<MailMgr>.instance.FirstKillMonsterSID == -1);
                    break;

                case SLGTutorialConditionCommonType.DONE_CREATE_MARKET:
                    {
                        var buildInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Market);
                        // A missing building, or one at level 0, counts as not built.
                        result = buildInfo != null && buildInfo.Level != 0;
                    }
                    break;

                case SLGTutorialConditionCommonType.DONE_CREATE_MAGICMARKET:
                    {
                        var buildInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks);
                        result = buildInfo != null && buildInfo.Level != 0;
                    }
                    break;

                case SLGTutorialConditionCommonType.DONE_CREATE_BUILDING:
                    // The building type comes from the first parameter, parsed by enum name with
                    // Enum.Parse, which throws on a name that is not a member. With no parameters
                    // the result stays false.
                    if (condition.ParamList != null && condition.ParamList.Count > 0)
                    {
                        var buildInfo = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType((EnumBuildingType)Enum.Parse(typeof(EnumBuildingType),condition.ParamList[0]));
                        result = buildInfo != null && buildInfo.Level != 0;
                    }
                    break;
                case SLGTutorialConditionCommonType.WEAR_EQUIP:
                    {
                        // Needs both the manager's wearEquip flag and the hero list window being
                        // shown.
                        result = Singleton<TaskNewMgr>.instance.wearEquip &&  GUIWndHeroListNew.instance.isShow;
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_HERO_MERGE:
                    {
                        // A null or empty merge list counts as nothing to merge.
                        result = Singleton<ItemMgr>.instance.canMergeHeroList != null && Singleton<ItemMgr>.instance.canMergeHeroList.Count > 0;
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_ASTROLOGY:
                    {
                        result = Singleton<AstrologyModel>.instance.GetExistBattleSkill();
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_APPARATUS:
                    {
                        result = Singleton<ApparatusModel>.instance.GetExistApparatus();
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_AUTOADDSOLDIER:
                    {
                        // GetTeamCanAddSoldier returning -1 means no team qualifies; the
                        // expedition window must also report its battle as active.
                        result = Singleton<BattleTeamMgr>.instance.GetTeamCanAddSoldier() != -1 && GUIWndTeamExpedition.instance.GetBattleActive();
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_GREEN_HELMET:
                    {
                        result = Singleton<ItemMgr>.instance.GetItemCount(2001) > 0;
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE:
                    {
                        result = false;
                        // Needs at least two active heroes and the first battle team free of
                        // marching before any slot is examined.
                        if (HeroModule.BizHero.GetActivedHeroCount() >= 2)
                        {
                            var team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
                            if (team.IsMarchingFree())
                            {
                                Dictionary<int, int> typeCountList = new Dictionary<int, int>();
                                Dictionary<int, int> heroHave = new Dictionary<int, int>();
                                Dictionary<int, int> heroInTeam = new Dictionary<int, int>();

                                // Walks the team's slots and skips those whose unlock level
                                // exceeds the player level. Each open slot adds to heroHave for
                                // its attack type, and an empty slot (HeroID 0) also adds to
                                // heroInTeam. typeCountList stores the owned hero count once per
                                // type.
                                for (int i = 0; i < team.HeroList.Count; i++)
                                {
                                    int heroUnlockLevel = GeneralTable.Instance.HeroUnlockLevel(i);
                                    if (CharacterMgr.instance.PlayerLevel >= heroUnlockLevel)
                                    {
                                        int type = GeneralTable.Instance.HeroAttackType(i);

                                        if (!typeCountList.ContainsKey(type))
                                        {
                                            typeCountList[type] = HeroModule.BizHero.GetSortDataHeroCount((EnumHeroAttackType)type, 0, true);
                                        }
                                        if (!heroHave.ContainsKey(type))
                                        {
                                            heroHave[type] = 0;
                                        }
                                        heroHave[type]++;
                                        if (!heroInTeam.ContainsKey(type))
                                        {
                                            heroInTeam[type] = 0;
                                        }
                                        if(team.HeroList[i].HeroID == 0)
                                        {
                                            heroInTeam[type]++;

                                        }

                                    }
                                }
                                // Every key in typeCountList was also added to heroHave and
                                // heroInTeam in the same pass, so these lookups find it. The check
                                // holds when some type has more heroes than filled slots of that
                                // type and at least one empty slot. With 3 heroes and two open
                                // slots, one of them empty, 3 > 2 - 1 and 1 > 0, so the result is
                                // true.
                                foreach (KeyValuePair<int, int> kvp in typeCountList)
                                {
                                    if (typeCountList[kvp.Key] > (heroHave[kvp.Key] - heroInTeam[kvp.Key]) && heroInTeam[kvp.Key] > 0)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE_BACK:
                    {
                        result = false;
                        if (HeroModule.BizHero.GetActivedHeroCount() >= 2)
                        {
                            var team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);
                            if (team.IsMarchingFree())
                            {
                                // Works like the case above but keeps one pooled tally and skips
                                // ranged slots. used counts open non-ranged slots and trueHeroId
                                // counts the empty ones. count is overwritten on each slot, so it
                                // ends as the hero count for the last such slot's type.
                                int count = 0;
                                int used = 0;
                                int trueHeroId = 0;
                                for (int i = 0; i < team.HeroList.Count; i++)
                                {
                                    int heroUnlockLevel = GeneralTable.Instance.HeroUnlockLevel(i);
                                    if (CharacterMgr.instance.PlayerLevel >= heroUnlockLevel)
                                    {
                                        int type = GeneralTable.Instance.HeroAttackType(i);
       
                                        if((EnumHeroAttackType)type == EnumHeroAttackType.Ranged)
                                        {
                                            continue;
                                        }
     
                                        count = HeroModule.BizHero.GetSortDataHeroCount((EnumHeroAttackType)type, 0, true);
                                        used++;
                                        if (team.HeroList[i].HeroID == 0)
                                        {
                                            trueHeroId++;
                                        }
                                    }
                                }
                                // With count 2 and two open slots, one of them empty, 2 > 1 and 1
                                // > 0 holds; this break leaves the switch itself.
                                if (count > used - trueHeroId && trueHeroId > 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case SLGTutorialConditionCommonType.DONE_CHAPTER_BOX:
                    {
                        // Both chapter box cases query star rewards for the first chapter table
                        // entry and differ only in the final argument, 1 versus 3.
                        ChapterDoc doc = ChapterDocTable.ChapterDocs(0);
                        result = Singleton<LevelMgr>.instance.IsHaveLevelStarReward(doc.Id, (EnumDungeonsType)(sbyte)1, 1);
                    }
                    break;
                case SLGTutorialConditionCommonType.DONE_CHAPTER_BOX_LAST:
                    {
                        ChapterDoc doc2 = ChapterDocTable.ChapterDocs(0);
                        result = Singleton<LevelMgr>.instance.IsHaveLevelStarReward(doc2.Id, (EnumDungeonsType)(sbyte)1, 3);
                    }
                    break;
                case SLGTutorialConditionCommonType.UPGRADE_CAPITAL:
                    {
                        result = false;
                        // First needs a build queue item in the main window that is building the
                        // castle and has a speed button.
                        if (GUIWndMain.instance.wnd != null)
                        {
                            if (GUIWndMain.instance.wnd.queueItemList != null)
                            {
                                for (int Index = 0; Index < GUIWndMain.instance.wnd.queueItemList.Length; Index++)
                                {
                                    if (null != GUIWndMain.instance.wnd.queueItemList[Index])
                                    {
                                        if (GUIWndMain.instance.wnd.queueItemList[Index].IsBuildingCastle())
                                        {
                                            if (null != GUIWndMain.instance.wnd.queueItemList[Index].speedBtn)
                                            {
                                                result = true;
                                            }
                                        }
                                    }
                                }
                            }
                            if (result)
                            {
                                result = false;
                                // The first castle entry in the upgrade queue then decides: it
                                // holds only if Level + 1 equals 3, that is a level 2 castle being
                                // upgraded. No castle entry leaves the result false.
                                for (int i = 0; i < Singleton<CityBuildModel>.instance.upgradeQueue.Count; i++)
                                {
                                    var buildInfo = Singleton<CityBuildModel>.instance.upgradeQueue[i];
                                    BuildingInfo info = buildInfo.RefData;
                                    if (info.BuildingType == EnumBuildingType.Castle)
                                    {
                                        result = (buildInfo.Level + 1) == 3;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;

                case SLGTutorialConditionCommonType.DONE_CHAPTER_PERFECT:
                    result = false;
                    // Needs the dungeon info window shown, with progress info whose evaluate is
                    // exactly 3.
                    if (GUIWndDungeonInfo.instance.isShow)
                    {
                        if (GUIWndDungeonInfo.instance.ProgressInfo != null)
                        {
                            result = GUIWndDungeonInfo.instance.ProgressInfo.evaluate == 3;
                        }
                    }
                    break;
                case SLGTutorialConditionCommonType.UPGRADE_CRYSTAL:
                    result = false;
                    // Holds for any smelt building in the upgrade queue whose Level + 1 is at
                    // least 3, so current levels 2 and up qualify.
                    for (int i = 0; i < Singleton<CityBuildModel>.instance.upgradeQueue.Count; i++)
                    {
                        var buildInfo = Singleton<CityBuildModel>.instance.upgradeQueue[i];
                        BuildingInfo info = buildInfo.RefData;
                        if (info.BuildingType == EnumBuildingType.Smelt && (buildInfo.Level + 1) >= 3 )
                        {
                            result = true;
                            break;
                        }
                    }              
                    break;

                case SLGTutorialConditionCommonType.EXIST_HERO_UPGRADE_SECOND:
                    {
                        var list = HeroModule.BizHero.GetDataHeroList();
                        // After ordering heroes by rank, looks at the second one; fewer than two
                        // heroes leaves the result false.
                        list.Sort(GUIWndHeroListNew.SortHeroListByRank);
                        if (list.Count >= 2 && list[1].Level == 1)
                        {
                            // The experience listed for level 1 in HeroExpTable is the cost
                            // compared with the HeroStive currency, so a cost of 100 holds with
                            // 100 or more.
                            var exp = HeroExpTable.HeroExpsByKey(list[1].Level);
                            int val = exp.Exp;
                            result = Singleton<CurrencyMgr>.instance.HeroStive >= val;
                        }
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_HERO_UPGRADESTAR:
                {
                        var list = HeroModule.BizHero.GetDataHeroList();
                        list.Sort(GUIWndHeroListNew.SortHeroListByRank);
                        // Scans heroes in rank order and stops at the first one that
                        // CanUpgradeStar accepts.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (GUIWndHeroInfoNEW.instance.CanUpgradeStar(list[i].hero_id, -1))
                            {
                            result = true;
                            // The stored index is the hero's position in the sorted list, and it
                            // is written even when Satisfy later inverts the result.
                            Singleton<TutorialMgr>.instance.heroListIndex = i;
                            break;
                        }
                    }
                    break;
                }
                case SLGTutorialConditionCommonType.EXIST_HERO_RUNE:
                    {
                        // Runs only while the hero info window and its rune panel are both shown,
                        // and needs at least two parameters; a non-numeric parameter makes
                        // int.Parse throw.
                        if (GUIWndHeroInfoNEW.instance.isShow && GUIWndHeroInfoNEW.instance.HeroRune.isShow)
                        {
                            if (condition.ParamList != null && condition.ParamList.Count > 1)
                            {
                                int heroId = int.Parse(condition.ParamList[0]);
                                // A hero id of 0 or -1 means the hero currently shown in the info
                                // window.
                                var hero = heroId == -1 || heroId == 0 ? GUIWndHeroInfoNEW.instance.CurHeroData : HeroModule.BizHero.GetDataHero(heroId);
                                // The rune stage key is RoleType * 100 + RundStage + 1, so role
                                // type 2 at stage 3 gives key 204.
                                var rune = HeroRuneStageTable.HeroRuneStagesByKey((int)hero.RoleType * 100 + hero.RundStage + 1);
                                // The second parameter is a one-based slot. It becomes zero-based
                                // and is clamped so that 0 or below maps to slot 0, and an index
                                // past RankTalListLength leaves the result false.
                                int index = Math.Max(0, int.Parse(condition.ParamList[1]) - 1);
                                if (rune.RankTalListLength > index)
                                {
                                    var runeId = rune.RankTalList(index);
                                    //表示符文装上了
                                    bool isFind = false;
                                    // An equipped rune counts only when its item id is non-zero
                                    // and equal to the slot's rune id.
                                    for (int j = 0; j < hero.RuneInfoList.Count; j++)
                                    {
                                        if(hero.RuneInfoList[j].getItemId() != 0 && hero.RuneInfoList[j].getItemId() == runeId)
                                        {
                                            isFind = true;
                                        }
                                    }
                                    if(isFind == false)
                                    {
                                        // For a rune not yet equipped, holds when IsEnoughRune is
                                        // false, IsEnoughRuneGold is true and HasGetRunePath
                                        // reports a path for the hero.
                                        result = !Singleton<ItemMgr>.instance.IsEnoughRune(runeId) && Singleton<ItemMgr>.instance.IsEnoughRuneGold(runeId) && Singleton<ItemMgr>.instance.HasGetRunePath(hero.hero_id);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case SLGTutorialConditionCommonType.EXIST_HIGH_ARMY:
                        // Asks the team manager about team 0.
                        result = Singleton<BattleTeamMgr>.instance.GetExistHighArmy(0);
                    break;
                case SLGTutorialConditionCommonType.OPEN_BORDER_AREA:
                    // Holds when the hegemony entry for city key 1 exists and its state is
                    // non-zero.
                    if (Singleton<WorldMapCityMgr>.instance.cityHegemonyDic.ContainsKey(1) &&
                        Singleton<WorldMapCityMgr>.instance.cityHegemonyDic[1].state != 0)
                    {
                        result = true;
                    }
                    break;
                default:
                    // Unknown types store the negation of Satisfy, so the comparison below always
                    // yields false.
                    result = !(condition.Satisfy);
                    break;
            }
            // Satisfy true keeps the raw result, and Satisfy false inverts it.
            result = condition.Satisfy == result;
            return result;
        }
    }
}
