/*
 * Builds the gift order dealer for main number 30, with one sub dealer for each of sub numbers 001
 * to 005, matching the 5 passed to the base constructor.
 */
using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_030_GiftOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_030_GiftOp() : base(30, 5)
        {
            regDealer(new GSSubDealer_030_001_GiftInfoListRes());
            regDealer(new GSSubDealer_030_002_GainFreeItemsRes());
            regDealer(new GSSubDealer_030_003_SelectHeroCardRes());
            regDealer(new GSSubDealer_030_004_GainMonthGiftItemsRes());
            regDealer(new GSSubDealer_030_005_GainDailyLimitGiftRes());
        }
    }
}
