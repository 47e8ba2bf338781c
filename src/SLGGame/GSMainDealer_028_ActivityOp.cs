/*
 * Builds the activity order dealer for main number 28. It hands regDealer one sub dealer for every
 * sub number from 001 to 024 with no gap, so the 24 passed beside 28 equals both the count and the
 * highest sub number.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_028_ActivityOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_028_ActivityOp() : base(28, 24)
        {
            //28
            //玩家活动简略信息提示，包括所有活动
            regDealer(new GSSubDealer_028_001_ActivitySummaryInfoRes());
            //魔界降临
            regDealer(new GSSubDealer_028_002_ActicityInfernalInfoRes());
            //活动详细信息提示
            regDealer(new GSSubDealer_028_003_ActicitySingleInfoRes());
            // Going by their names, sub numbers 004, 005 and 017 are the add, delete and update
            // counterparts of the summary info registered at 001.
            regDealer(new GSSubDealer_028_004_ActicitySummaryInfoAddRes());
            regDealer(new GSSubDealer_028_005_ActicitySummaryInfoDelRes());
            regDealer(new GSSubDealer_028_006_ActicityClickRes());
            regDealer(new GSSubDealer_028_007_ActicityHuntInfoRes());
            regDealer(new GSSubDealer_028_008_ActicityRankRes());
            regDealer(new GSSubDealer_028_009_ActicityCommomInfoRes());
            regDealer(new GSSubDealer_028_010_ActicityTaskProgressInfoRes());
            regDealer(new GSSubDealer_028_011_NoticeActicityOnlineAndLoginInfoRes());
            regDealer(new GSSubDealer_028_012_ActicityOnlineTotalRewardRes());
            regDealer(new GSSubDealer_028_013_ActicityDayLoginRewardRes());
            regDealer(new GSSubDealer_028_014_ActicityPanelInfoRes());
            // Altar sub dealers 015, 016, 022 and 023 sit under main number 28, apart from the
            // three registered by the main number 27 altar dealer.
            regDealer(new GSSubDealer_028_015_ActivityAltarHeroRes());
            regDealer(new GSSubDealer_028_016_ActivityAltarInfoRes());
            regDealer(new GSSubDealer_028_017_ActicitySummaryInfoUpdateRes());
            // Sub numbers 018 to 021 form two festival pairs, exchange and shop, each a panel info
            // response followed by its action response.
            regDealer(new GSSubDealer_028_018_ActicityFestivalExchangePanelInfoRes());
            regDealer(new GSSubDealer_028_019_ActicityFestivalExchangeItemRes());
            regDealer(new GSSubDealer_028_020_ActicityFestivalShopPanelInfoRes());
            regDealer(new GSSubDealer_028_021_ActicityFestivalShopBuyRes());
            regDealer(new GSSubDealer_028_022_ActivityAltarFetchRes());
            regDealer(new GSSubDealer_028_023_ActicityAltarScoreInfoRes());
            // This last registration, 024, is the highest sub number here, and a 025 would go past
            // the 24 given to the base.
            regDealer(new GSSubDealer_028_024_ActicityGuildRankRes());

        }
    }
}
