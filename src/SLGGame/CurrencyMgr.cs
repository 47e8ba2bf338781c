/*
 * Keeps the client's copy of the player's currencies, resources and tokens, and passes each change
 * on to the rest of the game through SlgMsgSend. Init loads every amount from the user-info reply,
 * and UpdateCurrencyValue then overwrites single amounts from resource notices. Each overwrite
 * broadcasts a message for its type, so listeners never poll. The query helpers read these stored
 * amounts, some of them through LordModel, and turn a required count into a color-tagged string. A
 * separate set of DateTime targets, set by the Init*SecondTime methods, backs the per-token
 * timers.
 */
using GC2GS.p001_BasicOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One shared instance through Singleton; every amount here is written only by server data
    /// (Init, notices, Reply*), never by local spending.
    /// </summary>
    public class CurrencyMgr : Singleton<CurrencyMgr>
    {
        /// <summary>
        /// Target times set by the Init*SecondTime methods as the client's current time plus a
        /// second offset; each timer reads its field from here. Until the matching Init call runs,
        /// a field holds default(DateTime).
        /// </summary>
        private System.DateTime energyTime;
        private System.DateTime warTokenTime;
        private System.DateTime huntTokenTime;

        /// <summary>
        /// Last result of the matching Get*Time call, stored again on every call.
        /// </summary>
        private int energySecondTime;
        private int warTokenSecondTime;
        private int huntTokenSecondTime;
        /// <summary>
        /// Energy and HuntToken before their most recent notice update; -1 until Init runs, then
        /// equal to the current value until a notice changes it.
        /// </summary>
        public int lastEnergy = -1;
        public int lastHunter = -1;

        /// <summary>
        /// Each resource is held as a Normal and a Safe (or Diamond and SafeDiamond) pair, which
        /// GetItemAllValue adds together.
        /// </summary>
        public int Diamond { get; private set; }
        public int SafeDiamond { get; private set; }

        public int NormalGold { get; private set; }
        public int SafeGold { get; private set; }

        public int NormalGrain { get; private set; }
        public int SafeGrain { get; private set; }

        public int NormalWood { get; private set; }
        public int SafeWood { get; private set; }

        public int NormalStone { get; private set; }
        public int SafeStone { get; private set; }

        public int NormalIron { get; private set; }
        public int SafeIron { get; private set; }
        public int HeroStive { get; private set; }
        public int WarToken { get; private set; }
        public int Energy { get; private set; }
        public int HuntToken { get; private set; }
        public int GuildCurrency { get; private set; }
        public int Medal { get; private set; }

        /// <summary>
        /// Must run before the other methods give real values, since all amounts start at 0.
        /// Diamond takes the bought amount and SafeDiamond the free one.
        /// </summary>
        public void Init(GC2GS_001_002_GetMyUserInfoRes _msg)
        {
            Diamond = _msg.getDiamondBuy();
            SafeDiamond = _msg.getDiamondFree();

            NormalGold = _msg.getGold();
            SafeGold = _msg.getGoldSafe();

            NormalGrain = _msg.getGrain();
            SafeGrain = _msg.getGrainSafe();

            NormalIron = _msg.getIron();
            SafeIron = _msg.getIronSafe();

            NormalStone = _msg.getStone();
            SafeStone = _msg.getStoneSafe();

            NormalWood = _msg.getWood();
            SafeWood = _msg.getWoodSafe();

            // Setting lastEnergy and lastHunter to the same value as the current one means the
            // first notice records a real previous amount, not -1.
            lastEnergy = Energy = _msg.getEnergy();
            HeroStive = _msg.getExpStive();
            WarToken = _msg.getWarToken();
            lastHunter = HuntToken = _msg.getHuntToken();
            GuildCurrency = _msg.getGuildCurrency();
            Medal = _msg.getMedal();
        }

        /// <summary>
        /// Each entry sets one stored amount to the quantity sent, so a notice carries new totals,
        /// not deltas. The entry's item id is looked up in ItemTable, and its ItemType picks the
        /// field to write. Entries are applied in list order, so a repeated id ends with its last
        /// quantity.
        /// </summary>
        public void UpdateCurrencyValue(GC2GS_100_005_UserResNotice _msg)
        {
            List<GC2GS.GC2GS_ItemInfo> _itemInfo = _msg.getItemList();
            for (int i = 0; i < _itemInfo.Count; ++i)
            {
                // Logs each item id and quantity before it is applied.
                Debug.Log("资源更新资源类型" + _itemInfo[i].getItemId() + "资源数量" + _itemInfo[i].getQuanity());
                var item = ItemTable.ItemsByKey(_itemInfo[i].getItemId());
                // Hero, PubRefresh and the three Guild types are read but change nothing here;
                // types with no case are skipped the same way.
                switch (item.ItemType)
                {
                    case EnumItemType.Hero:
                        break;
                    case EnumItemType.PubRefresh:
                        break;
                    case EnumItemType.GuildExp:
                        break;
                    case EnumItemType.GuildLiveness:
                        break;
                    case EnumItemType.GuildContribution:
                        break;
                    case EnumItemType.Diamond:
                        Diamond = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, Diamond);
                        break;
                    case EnumItemType.Diamond_S:
                        SafeDiamond = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, SafeDiamond);
                        break;
                    case EnumItemType.Gold:
                        NormalGold = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, NormalGold);
                        break;
                    case EnumItemType.Gold_S:
                        SafeGold = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, SafeGold);
                        break;
                    case EnumItemType.Iron:
                        NormalIron = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_IRON, NormalIron);
                        break;
                    case EnumItemType.Iron_S:
                        SafeIron = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, SafeIron);
                        break;
                    case EnumItemType.Wood:
                        NormalWood = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, NormalWood);
                        break;
                    case EnumItemType.Wood_S:
                        SafeWood = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, SafeWood);
                        break;
                    case EnumItemType.Stone:
                        NormalStone = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_STONE, NormalStone);
                        break;
                    case EnumItemType.Stone_S:
                        SafeStone = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, SafeStone);
                        break;
                    case EnumItemType.ExpStive:
                        HeroStive = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_HEROSTIVE, HeroStive);
                        break;
                    case EnumItemType.Grain:
                        NormalGrain = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, NormalGrain);
                        break;
                    case EnumItemType.Grain_S:
                        SafeGrain = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, SafeGrain);
                        break;
                    case EnumItemType.WarToken:
                        WarToken = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, WarToken);
                        break;
                    case EnumItemType.Energy:
                        // The old value is saved first, so after this case lastEnergy holds the
                        // amount from before this notice.
                        lastEnergy = Energy;
                        Energy = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_Energy, Energy);
                        break;
                    case EnumItemType.HuntToken:
                        lastHunter = HuntToken;
                        HuntToken = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, HuntToken);
                        break;
                    case EnumItemType.WoundedSoldiers:
                        // WoundedSoldiers and Soldiers store nothing and only broadcast the
                        // current, unchanged Energy.
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_Energy, Energy);
                        break;
                    case EnumItemType.Soldiers:
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_Energy, Energy);
                        break;
                    case EnumItemType.RusePoint:
                        // These points live on LordModel and Feats on CharacterMgr, so those cases
                        // write there and broadcast nothing from this class.
                        LordModel.instance.MilitaryNum = _itemInfo[i].getQuanity();
                        break;
                    case EnumItemType.TalentPoint:
                        LordModel.instance.IteriorNum = _itemInfo[i].getQuanity();
                        break;
                    case EnumItemType.GuildCurrency:
                        GuildCurrency = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_GUILDCURRENCY, GuildCurrency);
                        break;
                    case EnumItemType.Medal:
                        Medal = _itemInfo[i].getQuanity();
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_MEDAL, Medal);
                        break;
                    case EnumItemType.Feats:
                        CharacterMgr.instance.Perform = _itemInfo[i].getQuanity();
                        break; ;
                }
            }
        }
        
        void UnRegNotify()
        {
        }

        /// <summary>
        /// Returns the single stored field for the exact type asked, so Gold and Gold_S give
        /// different numbers. For example, with NormalGold 100 and SafeGold 50, Gold gives 100. Any
        /// type without a case returns 0.
        /// </summary>
        public int GetItemValue(EnumItemType type)
        {
            int value = 0;
            switch (type)
            {
                case EnumItemType.Diamond:
                    value = Diamond;
                    break;
                case EnumItemType.Diamond_S:
                    value = SafeDiamond;
                    break;
                case EnumItemType.Gold:
                    value = NormalGold;
                    break;
                case EnumItemType.Gold_S:
                    value = SafeGold;
                    break;
                case EnumItemType.Wood:
                    value = NormalWood;
                    break;
                case EnumItemType.Wood_S:
                    value = SafeWood;
                    break;
                case EnumItemType.Stone:
                    value = NormalStone;
                    break;
                case EnumItemType.Stone_S:
                    value = SafeStone;
                    break;
                case EnumItemType.Iron:
                    value = NormalIron;
                    break;
                case EnumItemType.Iron_S:
                    value = SafeIron;
                    break;
                case EnumItemType.Grain:
                    value = NormalGrain;
                    break;
                case EnumItemType.Grain_S:
                    value = SafeGrain;
                    break;
                case EnumItemType.Energy:
                    value = Energy;
                    break;
                case EnumItemType.WarToken:
                    value = WarToken;
                    break;
                case EnumItemType.HuntToken:
                    value = HuntToken;
                    break;
                case EnumItemType.RusePoint:
                    value = LordModel.instance.MilitaryNum;
                    break;
                case EnumItemType.TalentPoint:
                    value = LordModel.instance.IteriorNum;
                    break;
                case EnumItemType.GuildCurrency:
                    value = GuildCurrency;
                    break;
                case EnumItemType.Medal:
                    value = Medal;
                    break;
                case EnumItemType.ExpStive:
                    value = HeroStive;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Like GetItemValue, but a Normal or Safe type returns the sum of both halves. With
        /// NormalGold 100 and SafeGold 50, both Gold and Gold_S give 150. The other types read the
        /// same single field, and an unlisted type returns 0.
        /// </summary>
        public int GetItemAllValue(EnumItemType type)
        {
            int value = 0;
            switch (type)
            {
                case EnumItemType.Diamond:
                case EnumItemType.Diamond_S:
                    value = Diamond + SafeDiamond;
                    break;
                case EnumItemType.Gold:
                case EnumItemType.Gold_S:
                    value = NormalGold + SafeGold;
                    break;
                case EnumItemType.Wood:
                case EnumItemType.Wood_S:
                    value = NormalWood + SafeWood;
                    break;
                case EnumItemType.Stone:
                case EnumItemType.Stone_S:
                    value = NormalStone + SafeStone;
                    break;
                case EnumItemType.Iron:
                case EnumItemType.Iron_S:
                    value = NormalIron + SafeIron;
                    break;
                case EnumItemType.Grain:
                case EnumItemType.Grain_S:
                    value = NormalGrain + SafeGrain;
                    break;
                case EnumItemType.Energy:
                    value = Energy;
                    break;
                case EnumItemType.WarToken:
                    value = WarToken;
                    break;
                case EnumItemType.HuntToken:
                    value = HuntToken;
                    break;
                case EnumItemType.RusePoint:
                    value = LordModel.instance.MilitaryNum;
                    break;
                case EnumItemType.TalentPoint:
                    value = LordModel.instance.IteriorNum;
                    break;
                case EnumItemType.GuildCurrency:
                    value = GuildCurrency;
                    break;
                case EnumItemType.Medal:
                    value = Medal;
                    break;
                case EnumItemType.ExpStive:
                    value = HeroStive;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// True for 18 types: the six resource pairs, Energy, WarToken, ExpStive, HuntToken,
        /// GuildCurrency and Medal. RusePoint and TalentPoint return false even though the value
        /// getters handle them.
        /// </summary>
        public bool IsCurrencyType(EnumItemType type)
        {
            bool isFlag = false;
            switch (type)
            {
                case EnumItemType.Diamond:
                case EnumItemType.Gold:
                case EnumItemType.Wood:
                case EnumItemType.Stone:
                case EnumItemType.Iron:
                case EnumItemType.Grain:
                case EnumItemType.Diamond_S:
                case EnumItemType.Gold_S:
                case EnumItemType.Wood_S:
                case EnumItemType.Stone_S:
                case EnumItemType.Iron_S:
                case EnumItemType.Grain_S:
                case EnumItemType.Energy:
                case EnumItemType.WarToken:
                case EnumItemType.ExpStive:
                case EnumItemType.HuntToken:
                case EnumItemType.GuildCurrency:
                case EnumItemType.Medal:
                    isFlag = true;
                    break;
                default:
                    break;
            }
            return isFlag;
        }

        /// <summary>
        /// True for the ten gold, wood, stone, iron and grain types in both Normal and Safe forms;
        /// diamonds and tokens return false.
        /// </summary>
        public bool IsResBundleType(EnumItemType type)
        {
            bool isFlag = false;
            switch (type)
            {
                case EnumItemType.Gold:
                case EnumItemType.Wood:
                case EnumItemType.Stone:
                case EnumItemType.Iron:
                case EnumItemType.Grain:
                case EnumItemType.Gold_S:
                case EnumItemType.Wood_S:
                case EnumItemType.Stone_S:
                case EnumItemType.Iron_S:
                case EnumItemType.Grain_S:
                    isFlag = true;
                    break;
                default:
                    break;
            }
            return isFlag;
        }

        /// <summary>
        /// Builds a color prefix, then the needed count, then DmConstant.DmColorEnd. The prefix is
        /// the RgbValue of WordColorDocTable entry 20 when the combined stock from GetItemAllValue
        /// covers the need, otherwise that of entry 28. With 150 owned and 200 needed, "200" gets
        /// the entry-28 color.
        /// </summary>
        public string GetStringCurrencyValue(EnumItemType _type, int _needCount)
        {
            string sColor = string.Empty;
            var colorT = WordColorDocTable.WordColorDocsByKey(20);
            sColor = colorT.RgbValue;

            string sColorRed = string.Empty;
            var colorRed = WordColorDocTable.WordColorDocsByKey(28);
            sColorRed = colorRed.RgbValue;

            string resultStr = string.Empty;

            resultStr += IsEnoughCurrencyValue(_type, _needCount) ? sColor : sColorRed;
            resultStr += _needCount;
            resultStr += DmConstant.DmColorEnd;
            return resultStr;
        }

        /// <summary>
        /// Same coloring test as GetStringCurrencyValue, but the number printed is the combined
        /// amount owned. With 150 owned and 200 needed, "150" gets the entry-28 color.
        /// </summary>
        public string GetStringCurrencyHaveValue(EnumItemType _type, int _needCount)
        {
            string sColor = string.Empty;
            var colorT = WordColorDocTable.WordColorDocsByKey(20);
            sColor = colorT.RgbValue;

            string sColorRed = string.Empty;
            var colorRed = WordColorDocTable.WordColorDocsByKey(28);
            sColorRed = colorRed.RgbValue;

            int haveItem = GetItemAllValue(_type);
            string resultStr = string.Empty;

            resultStr += haveItem >= _needCount ? sColor : sColorRed;

            resultStr += haveItem;
            resultStr += DmConstant.DmColorEnd;
            return resultStr;
        }

        /// <summary>
        /// Compares against the Normal-plus-Safe total, so for example 120 Gold plus 80 Gold_S
        /// meets a need of 200. A need of 0 or less is always met.
        /// </summary>
        public bool IsEnoughCurrencyValue(EnumItemType _type, int _needCount)
        {
            return GetItemAllValue(_type) >= _needCount;
        }

        /// <summary>
        /// Sets Energy directly and broadcasts it; unlike the notice path, lastEnergy is left as it
        /// was.
        /// </summary>
        public void ReplyEnergy(int _vale)
        {
            Energy = _vale;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_Energy, Energy);
        }

        public void ReplyWarToken(int _vale)
        {
            WarToken = _vale;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, WarToken);
        }

        public void ReplyHuntToken(int _vale)
        {
            HuntToken = _vale;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, HuntToken);
        }

        /// <summary>
        /// Measures, through TimeUtil, the span from energyTime to the client's current time, cast
        /// to int and stored in energySecondTime. After InitEnergySecondTime(300) at time T, a call
        /// made 60 seconds later compares the T+300 target with T+60.
        /// </summary>
        public int GetEnergySecondTime()
        {
            energySecondTime =
                (int)TimeUtil.GetDeltaTimeInSeconds(energyTime, TimeUtil.GetCurrentTimeByClient());
            return energySecondTime;
        }

        /// <summary>
        /// Same measurement as GetEnergySecondTime against warTokenTime, with the result kept in
        /// warTokenSecondTime.
        /// </summary>
        public int GetWarTokenTime()
        {
            warTokenSecondTime =
                (int)TimeUtil.GetDeltaTimeInSeconds(warTokenTime, TimeUtil.GetCurrentTimeByClient());

            return warTokenSecondTime;
        }

        /// <summary>
        /// Same measurement against huntTokenTime, with the result kept in huntTokenSecondTime.
        /// </summary>
        public int GetHuntTokenTime()
        {
            huntTokenSecondTime =
               (int)TimeUtil.GetDeltaTimeInSeconds(huntTokenTime, TimeUtil.GetCurrentTimeByClient());
            return huntTokenSecondTime;
        }


        /// <summary>
        /// Turns a second offset into an absolute target so that later reads follow the clock.
        /// Calling it again replaces the target.
        /// </summary>
        public void InitHuntTokenSecondTime(int _vale)
        {
            huntTokenTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_vale);
        }

        /// <summary>
        /// Sets the energy target to now plus _vale seconds, read later by GetEnergySecondTime.
        /// </summary>
        public void InitEnergySecondTime(int _vale)
        {
            energyTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_vale);
        }

        /// <summary>
        /// Sets the war-token target to now plus _vale seconds, read later by GetWarTokenTime.
        /// </summary>
        public void InitWarTokenSecondTime(int _vale)
        {
            warTokenTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(_vale);
        }
    }
}
