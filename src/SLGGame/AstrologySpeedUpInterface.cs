/*
 * Fills the shared speed-up window with one astrology skill's research timing and sends the
 * speed-up requests for it. Init must run first: it stores the model and close action and copies
 * total time, remaining time, title and target from the model. Every override reads currentInfo
 * after that. Each button sends one Writer_017_Astrology request keyed by the skill's RefData id,
 * and nothing is done locally on success.
 */
using System;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Speed-up window for astrology research in progress, in the shape of the science one: item
    /// speed-ups send mode 2 with the item id and a count, the diamond button mode 1 with item 0,
    /// the free button mode 1 with item -1 and count 0.
    /// </summary>
    public class AstrologySpeedUpInterface : _SpeedUpWndInterface
    {
        private AstrologyItemModel currentInfo;
        private Action closeWinAction;

        public AstrologySpeedUpInterface()
        {
            winType = SpeedWinType.AtrologySpeed;
            speedItemType = RefData.EnumSpeedUpType.Research;
            priceType = PriceExchangeType.AstrologyPriceExchange;
        }

        public void Init(AstrologyItemModel info, Action _action)
        {
            currentInfo = info;
            closeWinAction = _action;

            totalTime = currentInfo.UpgradeTotalTime;
            titleName = SLGLanguageSqlite.instance.GetLanguage("SpeedUpTitle_Astrology");
            upgradeTime = info.UpgradeTime;
            // The target is the level being researched, one above the learned level.
            targetLevel = info.Level + 1;
            targetName = SLGLanguageSqlite.instance.GetLanguage(info.TypeRefData.AstrologyName);
        }

        public override IFlatbufferObject GetRefData()
        {
            return currentInfo.RefData;
        }

        public override float GetUpgradeTime()
        {
            // Before Init there is no model, so the time reads as 0 and debug builds log an error.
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

        public override void CloseWinCallBack()
        {
            // Runs the close action at most once per Init, because it is cleared after the call.
            if (closeWinAction != null)
            {
                closeWinAction();
                closeWinAction = null;
            }
        }

        public override void onClickDoneBtn(int itemId)
        {
            // A single item uses mode 2 with a count of 1, which is the same request the multiple
            // button sends when num is 1.
            WCGGSClientListener.instance.sendMesByLog(
                Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentInfo.RefData.Id, 2, itemId, 1));
        }

        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentInfo.RefData.Id, 2, itemId, num));
        }

        public override void onClickDiamondSpeedBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentInfo.RefData.Id, 1, 0, 1));
        }

        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(
                Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(currentInfo.RefData.Id, 1, -1, 0));
        }
    }
}
