/*
 * Adapts a science research item to the shared speed-up window. The constructor fixes the window
 * kind, speed-up category and price exchange type. Init must then run: it copies the times, title,
 * target name and next level from the research model and stores an optional close callback. Every
 * button handler sends the same science speed-up message keyed by the research's ref data id,
 * varying only the mode, item id and count.
 */
using System;
using Google.FlatBuffers;
using UnityEngine.UI;
using UnityEngine;

namespace SLGGame
{
    public class ScienceSpeedUpInterface : _SpeedUpWndInterface
    {
        private ScienceItemModel currentInfo;
        private BaseBuildingModel buildingInfo;
        private Action closeWinAction;

        public ScienceSpeedUpInterface()
        {
            winType = SpeedWinType.ScienceSpeed;
            speedItemType = RefData.EnumSpeedUpType.Research;
            priceType = PriceExchangeType.SciencePriceExchange;
        }

        public void Init(ScienceItemModel info, Action _action)
        {
            currentInfo = info;
            closeWinAction = _action;

            totalTime = currentInfo.UpgradeTotalTime;
            titleName = SLGLanguageSqlite.instance.GetLanguage("SpeedUpTitle_Science");
            upgradeTime = info.UpgradeTime;
            // A research at ScienceLv 4 shows target level 5.
            targetLevel = info.RefData.ScienceLv + 1;

            targetName = SLGLanguageSqlite.instance.GetLanguage(info.TypeRefData.ScienceName);
        }

        public override IFlatbufferObject GetRefData()
        {
            return currentInfo.RefData;
        }

        /// <summary>
        /// Reads the model's current UpgradeTime rather than the upgradeTime copied in Init. It
        /// returns 0 when Init has not run, and logs that only in debug builds.
        /// </summary>
        public override float GetUpgradeTime()
        {
            if (currentInfo == null)
            {
                if (Debug.isDebugBuild)
                {
                    Debug.LogError("没有_SpeedUpWndInterface当前对象");
                }
                return 0;
            }
            return currentInfo.UpgradeTime;
        }

        public override void SpeedSuccessCallBack(object _objs)
        {
        }

        /// <summary>
        /// Clearing the callback after calling it keeps a second close from running it again.
        /// </summary>
        public override void CloseWinCallBack()
        {
            if (closeWinAction != null)
            {
                closeWinAction();
                closeWinAction = null;
            }
        }

        public override void onClickDoneBtn(int itemId)
        {
            WCGGSClientListener.instance.sendMesByLog(
                SLGGame.Writer_015_Science.make_015_002_SpeedUpScience(currentInfo.RefData.Id, 2, itemId, 1));
        }

        /// <summary>
        /// Same as onClickDoneBtn but with the caller's count instead of 1.
        /// </summary>
        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(
               SLGGame.Writer_015_Science.make_015_002_SpeedUpScience(currentInfo.RefData.Id, 2, itemId, num));
        }

        public override void onClickDiamondSpeedBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
                SLGGame.Writer_015_Science.make_015_002_SpeedUpScience(currentInfo.RefData.Id, 1, 0, 1));
        }

        /// <summary>
        /// Shares mode 1 with the diamond button and differs only by item id -1 and count 0.
        /// </summary>
        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
                SLGGame.Writer_015_Science.make_015_002_SpeedUpScience(currentInfo.RefData.Id, 1, -1, 0));
        }
    }
}
