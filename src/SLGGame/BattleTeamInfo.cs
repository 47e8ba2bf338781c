/*
 * Holds one march team: its hero slots, the troop, weight and speed totals computed from them, and
 * its current marching status. Slots whose HeroID is 0 count as empty, and the counting, refresh
 * and soldier checks skip them. RefreshTeamInfo and RefreshTeamSpeed must be called again after
 * HeroList, OrdnanceID or bonuses change, since nothing else recomputes the public totals. Status
 * text is looked up through SLGLanguageSqlite, while tips return raw keys.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using Google.Protobuf;
using System;
using UnityEngine;

namespace SLGGame
{
    public class BattleTeamInfo
    {
        public int index;             //队伍索引，从0开始
        public long FightingPower;       // 战力
        public float TotalTroops;//总兵力
        public float MoveSpeed;//移动速度
        public float TotalWeight;//总重量
        public List<TeamHeroInfo> HeroList;
        public int OrdnanceID;//随军武备ID
        public MarchingStatus MarchingStatu;//队伍状态             
        public List<int> TeamHaloList;
        public int WarSkillArrange1;
        public int WarSkillArrange2;
        public bool IsAutoBattleArmy; //是否托管
        public BattleTeamInfo()
        {
            HeroList = new List<TeamHeroInfo>();
            TeamHaloList = new List<int>();
        }

        public string GetMarchingStatusString()
        {
            string language = string.Empty;
            // None and ArrivedHome share the standing text; any status not listed leaves the key
            // empty and yields an empty string without a lookup.
            switch (MarchingStatu)
            {
                case MarchingStatus.None:
                case MarchingStatus.ArrivedHome:
                    language = "$TeamStanding";
                    break;
                case MarchingStatus.Collection:
                    language = "InGather";
                    break;
                case MarchingStatus.Marching:
                    language = "InMarch";
                    break;
                case MarchingStatus.Visiting:
                    language = "InLookFor";
                    break;
                case MarchingStatus.BackCity:
                    language = "InBack";
                    break;
                case MarchingStatus.DefendCity:
                    language = "InDefendCity";
                    break;
                case MarchingStatus.DefendFriend:
                    language = "InHelpDefense";
                    break;
                case MarchingStatus.Garrison:
                    language = "InGarrison";
                    break;
            }
       
        return string.IsNullOrEmpty(language) ? string.Empty : SLGLanguageSqlite.instance.GetLanguage(language);
    }

    public string GetMarchingStatusTip()
    {
        string language = string.Empty;
        // Unlike GetMarchingStatusString this returns the key itself, untranslated, and gives an
        // empty string for None, ArrivedHome and any unlisted status.
        switch (MarchingStatu)
        {
            case MarchingStatus.None:
                break;
            case MarchingStatus.Collection:
                language = "GatherTips";
                break;
            case MarchingStatus.Marching:
                language = "MarchTips";
                break;
            case MarchingStatus.Visiting:
                language = "LookForTips";
                break;
            case MarchingStatus.BackCity:
                language = "BackTips";
                break;
            case MarchingStatus.DefendCity:
                language = "DefendCityTips";
                break;
            case MarchingStatus.DefendFriend:
                language = "HelpDefenseTips";
                break;
            case MarchingStatus.Garrison:
                language = "GarrisonTips";
                break;
        }
        return language;
    }

    /// <summary>
    /// Counts filled slots only, e.g. HeroIDs [5, 0, 7] give 2.
    /// </summary>
    public int GetBattleTeamHeroCount()
    {
        int heroCount = 0;
        for (int i = 0; i < HeroList.Count; i++)
        {
            if (HeroList[i].HeroID != 0)
            {
                heroCount++;
            }
        }
        return heroCount;
    }

    public void RefreshTeamInfo()
    {
        // Totals are reset first so repeated calls do not accumulate.
        TotalTroops = 0;
        TotalWeight = 0;
        for (int i = 0; i < HeroList.Count; i++)
        {
            // A slot needs both a hero and an army type to add troops; its weight is unit weight
            // times quantity, e.g. 100 soldiers of unit weight 1.5 add 150.
            if (HeroList[i].HeroID != 0 && HeroList[i].ArmyType != 0)
            {
                TotalTroops += HeroList[i].ArmyQuanity;
                TotalWeight += Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(HeroList[i].ArmyType) * HeroList[i].ArmyQuanity;
            }
        }

        //更新武备的载重信息
        if(OrdnanceID != 0)
        {
            ApparatusItemModel ordnanceInfo = Singleton<ApparatusModel>.instance.GetApparatusByType(OrdnanceID);
            // Only attributes of type Weight add to the total; other ordnance attributes are
            // ignored.
            for (int i = 0; i < ordnanceInfo.RefData.AppAttributeLength; i++)
            {
                if (ordnanceInfo.RefData.AppAttribute(i).Value.AppAttributeType == EnumAppAttribute.Weight)
                {
                    TotalWeight += ordnanceInfo.RefData.AppAttribute(i).Value.AppAttributeValue;
                }
            }
        }

        // Floors after all additions, e.g. 150 plus ordnance 20.7 gives 170.7, stored as 170.
        TotalWeight = Mathf.FloorToInt(TotalWeight);
    }

    public void RefreshTeamSpeed()
    {
        MoveSpeed = GeneralTable.Instance.MarchInitialSpeed;
        float buffSpd = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(EnumPassiveEffectType.MarchSpdAllBonusPer, BuffValueType.Percent);
        // The bonus is a fraction applied only when positive; e.g. base 2 with 0.25 gives 2.5,
        // rounded to three decimals. Zero or negative leaves the base speed.
        if (buffSpd > 0)
            MoveSpeed = (float)Math.Round(MoveSpeed * (1 + buffSpd), 3);
    }

    /// <summary>
    /// Returns false as soon as any filled slot has zero soldiers; empty slots are skipped, so an
    /// empty list yields true.
    /// </summary>
    public bool SearchHeroHasSoldier()
    {
        for (int i = 0; i < HeroList.Count; i++)
        {
            if (HeroList[i].HeroID != 0 && HeroList[i].ArmyQuanity == 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the first slot holding the id, or -1 when none does; passing 0 finds the first empty
    /// slot.
    /// </summary>
    public int GetHeroIDIndex(int _heroID)
    {
        int index = -1;
        for (int i = 0; i < HeroList.Count; i++)
        {
            if (HeroList[i].HeroID == _heroID)
            {
                index = i;
                break;
            }
        }
        return index;
    }

    public void SetMarchingStatus(MarchingStatus _type)
    {
        // ArrivedHome is stored as None, so statuses set through here never stay ArrivedHome.
        if (_type == MarchingStatus.ArrivedHome)
        {
            MarchingStatu = MarchingStatus.None;
        }
        else
        {
            MarchingStatu = _type;
        }
    }

    public bool IsMarchingFree()
    {
        // Garrisoned teams count as free here, unlike IsMarchingFreeExceptGarrison; ArrivedHome is
        // still checked because the field is public and can be set directly.
        return MarchingStatu == MarchingStatus.None || MarchingStatu == MarchingStatus.ArrivedHome || MarchingStatu == MarchingStatus.Garrison;
    }

    public bool IsMarchingFreeExceptGarrison()
    {
        return MarchingStatu == MarchingStatus.None || MarchingStatu == MarchingStatus.ArrivedHome;
    }

    public bool IsMarchLock()
    {
        // True once the player level reaches the unlock level configured for this team's index.
        return Singleton<CharacterMgr>.instance.PlayerLevel >= GeneralTable.Instance.ArrayUnlockLevel(index);
    }


    public bool IsArmsMaxLvl()
    {
        //判断最高等级
        for (int i = 0; i < HeroList.Count; i++)
        {
            if (HeroList[i].HeroID != 0)
            {
                // Compares each filled slot's army type with the top soldier of its kind; one
                // lower soldier makes the result false, and no filled slots yields true.
                Actor temp_refdata = ActorTable.ActorsByKey(HeroList[i].ArmyType);
                if (TransitionUtil.GetTopSolider(temp_refdata.ArmyKindtype) != HeroList[i].ArmyType)
                {
                    return false;
                }
            }
        }

        return true;
    }
}
}
