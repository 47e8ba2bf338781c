/*
 * Adapts the shared speed-up window to equipment forging. It fills the total and elapsed time from
 * ItemMgr's artifact forging timer, and it turns each button press into a server message tagged
 * EquipForging that carries that timer's object id. Init must run first so that totalTime and the
 * close callback are set.
 */
namespace SLGGame
{
    using Google.FlatBuffers;
    using System;

    public class ForgeSpeedUpInterface : _SpeedUpWndInterface
    {
        private Action closeWinAction;

        public ForgeSpeedUpInterface()
        {
            this.winType = SpeedWinType.ForgeSpeed;
            this.speedItemType = RefData.EnumSpeedUpType.General;
            this.priceType = PriceExchangeType.None;
        }

        public void Init(Action _action)
        {
            this.closeWinAction = _action;
            // The timer's object id is narrowed to int to key the ArtifactUpDoc lookup, and that
            // row's CostTime becomes the total duration.
            this.targetLevel = -1;
            int objectId = (int) Singleton<ItemMgr>.instance.artifactTimerInfo.getObjectId();
            RefData.ArtifactUpDoc doc = RefData.ArtifactUpDocTable.ArtifactUpDocsByKey(objectId);
            this.totalTime = doc.CostTime;
        }

        public override IFlatbufferObject GetRefData()
        {
            return null;
        }

        public override float GetUpgradeTime()
        {
            // Returns 0 when there is no timer or no time remains; otherwise it returns the
            // TimeUtil delta between the forging time and the client clock, with any fraction
            // dropped by the int cast (12.7 would give 12).
            if ((Singleton<ItemMgr>.instance.artifactTimerInfo != null) && (Singleton<ItemMgr>.instance.artifactTimerInfo.getRemainSec() > 0))
            {
                return (float) ((int) TimeUtil.GetDeltaTimeInSeconds(Singleton<ItemMgr>.instance.ArtifactForgingTime, TimeUtil.GetCurrentTimeByClient()));
            }
            return 0f;
        }

        public override void onClickDiamondSpeedBtn()
        {
            // The click handlers below read artifactTimerInfo without a null check, so they expect
            // a forging timer to exist.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_001_TimerCrystalSpeedUp.make_023_001_TimerCrystalSpeedUp(TimerTypeEnum.EquipForging, Singleton<ItemMgr>.instance.artifactTimerInfo.getObjectId()));
        }

        public override void onClickDoneBtn(int itemId)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(TimerTypeEnum.EquipForging, Singleton<ItemMgr>.instance.artifactTimerInfo.getObjectId(), itemId, 1));
        }

        public override void onClickFreeBtn()
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_002_TimerFreeSpeedUp.make_023_002_TimerFreeSpeedUp(TimerTypeEnum.EquipForging, Singleton<ItemMgr>.instance.artifactTimerInfo.getObjectId()));
        }

        public override void onClickMultipleBtn(int itemId, int num)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(TimerTypeEnum.EquipForging, Singleton<ItemMgr>.instance.artifactTimerInfo.getObjectId(), itemId, num));
        }

        public override void SpeedSuccessCallBack(object _objs)
        {
        }

        public override void CloseWinCallBack()
        {
            if (this.closeWinAction != null)
            {
                // Clearing the callback after calling it makes it fire once; later calls do
                // nothing until Init supplies a new one.
                this.closeWinAction();
                this.closeWinAction = null;
            }
        }
    }
}
