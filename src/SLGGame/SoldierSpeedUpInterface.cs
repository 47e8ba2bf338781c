/*
 * Speeds up a barracks recruiting timer or a hospital curing timer from the shared speed-up
 * window. init must run first. It picks the timer and price type from whether the building is
 * curing, and fills the window's time, title and target fields. It also stores the building, so
 * each button handler can send a protocol 023 speed-up request with that building's uid. The
 * success and close callbacks do nothing here.
 */
using System;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Speed-up window for a barracks recruiting or a hospital curing. The remaining time is the
    /// building's manage timer; requests go through the timer speed-up protocol with the building
    /// uid, as recruit (barracks) or cure (hospital) timers.
    /// </summary>
    public class SoldierSpeedUpInterface : _SpeedUpWndInterface
    {
        private ArmyBuildingModel currentInfo;
        private TimerTypeEnum timerType;

        public SoldierSpeedUpInterface()
        {
            winType = SpeedWinType.RecruitOrCureSpeed;
            speedItemType = RefData.EnumSpeedUpType.General;
        }

        public void init(ArmyBuildingModel info)
        {
            currentInfo = info;
            // Any state other than Cure is treated as recruiting, so both the timer type and the
            // price exchange type fall back to the barracks values.
            bool _t_isCure = info.BuildingState == ArmyBuildingState.Cure;
            timerType = _t_isCure ? TimerTypeEnum.HOSPITAL_CURE : TimerTypeEnum.BARRACKS_RECRUIT;
            priceType = _t_isCure ? PriceExchangeType.ArmyCurePriceExchange : PriceExchangeType.ArmyCruitPriceExchange;

            // totalTime and upgradeTime are copied once here, while GetUpgradeTime reads
            // ManageTime from the building again on each call.
            totalTime = info.ManageTotalTime;
            upgradeTime = info.ManageTime;
            // Recruiting and curing have no target level; the level label stays blank.
            targetLevel = -1;
            titleName = SLGLanguageSqlite.instance.GetLanguage(_t_isCure ? "SpeedUpTitle_Cure" : "SpeedUpTitle_Recruit");
            targetName = SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingName);
        }

        public override IFlatbufferObject GetRefData()
        {
            return currentInfo.RefData;
        }

        public override float GetUpgradeTime()
        {
            // Before init the building is null, so this reports 0 remaining and logs only in debug
            // builds.
            if (currentInfo == null)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.LogError("没有_SpeedUpWndInterface当前对象");
                }
                return 0;
            }
            return currentInfo.ManageTime;
        }

        public override void SpeedSuccessCallBack(object _objs)
        {
        }

        public override void CloseWinCallBack()
        {
        }

        public override void onClickDoneBtn(int itemId)
        {
            // The single-use button sends a count of 1; the multiple button passes its chosen
            // count through.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(timerType, currentInfo.BuildingUid, itemId, 1));
        }

        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(timerType, currentInfo.BuildingUid, itemId, num));
        }

        public override void onClickDiamondSpeedBtn()
        {
            // Crystal and free speed-ups carry no item, only the timer type and the building uid.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_001_TimerCrystalSpeedUp.make_023_001_TimerCrystalSpeedUp(timerType, currentInfo.BuildingUid));
        }

        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_002_TimerFreeSpeedUp.make_023_002_TimerFreeSpeedUp(timerType, currentInfo.BuildingUid));
        }
    }
}
