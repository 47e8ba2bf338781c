/*
 * Adapts a building's upgrade or construction to the shared speed-up window. Init copies the
 * timing, target level, price type and localized names from the building model into base-class
 * fields, and keeps the model and a close callback. GetRefData, GetUpgradeTime and the button
 * handlers read that kept model later, so Init has to run before any of them. Each button sends a
 * speed-up building message keyed by the building's uid, and closing the window invokes the stored
 * callback.
 */
using System;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{ 
    public class BuildingSpeedUpInterface : _SpeedUpWndInterface
    {
        public BuildingSpeedUpInterface()
        {
            winType = SpeedWinType.BuildingSpeed;
            speedItemType = RefData.EnumSpeedUpType.Build;
        }
        private BaseBuildingModel currentInfo;
        private Action closeCallBack;
        public void Init(BaseBuildingModel info, Action _closeCallBack)
        {
            // A level of 0 selects creation pricing, and level 1 or above selects upgrade pricing;
            // GetRefData uses the same split.
            if (info.Level > 0)
            {
                priceType = PriceExchangeType.BuildingUpgradePriceExchange;
            }
            else
            {
                priceType = PriceExchangeType.BuildingCreatePriceExchange;
            }
            totalTime = info.GetUpgradeTotalTime();
            upgradeTime = info.UpgradeTime;
            // The window targets the next level: a level-0 building targets 1, and a level-3
            // building targets 4.
            targetLevel = info.Level + 1;
            titleName = SLGLanguageSqlite.instance.GetLanguage("SpeedUpTitle_Build");
            targetName = SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingName);
            currentInfo = info;
            closeCallBack = _closeCallBack;
        }
        public override Google.FlatBuffers.IFlatbufferObject GetRefData()
        {
            // For level 1 or above, CityBuildModel maps the building's ref id and current level to
            // an upgrade row id, which is then read from BuildingUpgradeTable. Level 0 returns the
            // building's own ref data.
            if (currentInfo.Level > 0)
            {
                int refDataId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(currentInfo.RefData.Id, currentInfo.Level);
                RefData.BuildingUpgrade refData = RefData.BuildingUpgradeTable.BuildingUpgradesByKey(refDataId);
                return refData;
            }
            else
            {
                return currentInfo.RefData;
            }
        }
        public override float GetUpgradeTime()
        {
            if (currentInfo == null)
            {
                if (Debug.isDebugBuild)
                    Debug.LogError("没有_SpeedUpWndInterface当前对象");
                return 0;
            }
            // Reads the model's UpgradeTime at call time instead of the upgradeTime field filled
            // in Init.
            return currentInfo.UpgradeTime;
        }

        public override void SpeedSuccessCallBack(System.Object _objs)
        {

        }

        public override void CloseWinCallBack()
        {
            if (closeCallBack != null)
            {
                closeCallBack();
            }
        }

        /// <summary>
        /// Item buttons pass 2 along with the chosen item id, and the multiple-use variant below
        /// also passes the count.
        /// </summary>
        public override void onClickDoneBtn(int itemId)
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_003_CityBuild.make_004_SpeedUpBldg(currentInfo.BuildingUid,2, itemId));
        }

        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_003_CityBuild.make_004_SpeedUpBldg(currentInfo.BuildingUid, 2, itemId, num));
        }

        /// <summary>
        /// The diamond button passes 1 with no item arguments; the free button below passes 1 with
        /// -1 and 0.
        /// </summary>
        public override void onClickDiamondSpeedBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
         Writer_003_CityBuild.make_004_SpeedUpBldg(currentInfo.BuildingUid, 1));
        }

        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_003_CityBuild.make_004_SpeedUpBldg(currentInfo.BuildingUid, 1, -1, 0));
        }

    }
}
