/*
 * Finishes an astrology research. The item found by the message's ref id is levelled up only while
 * it is still in the upgrade queue. A success tip then shows its name and level, the PetSchool
 * building's bubble, the running count and the recommended tasks are refreshed, and two messages
 * go out.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 占星术研究完成（计时结束）：研究中的占星术升一级并移出研究队列，提示研究成功，刷新星相台气泡与推荐任务
    /// </summary>
    public class GSSubDealer_100_023_AstrologyUpSucNoticeRes : WCGSubDealer<GC2GS_100_023_AstrologyUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_023_AstrologyUpSucNoticeRes _msg)
        {
            AstrologyItemModel _t_item = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId(_msg.getId());
            // 只处理还在研究队列中的占星术：已用钻石立即完成的不再升级
            if (!Singleton<AstrologyModel>.instance.upgradeQueue.Contains(_t_item))
                return;

            _t_item.LevelUp();
            // The tip is built after LevelUp, so it reads the level the item has just reached.
            // This dealer looks the item up by the message id directly, without a doc table.
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("AstrologyUpgradeSuccess",
                SLGLanguageSqlite.instance.GetLanguage(_t_item.TypeRefData.AstrologyName), _t_item.Level));

            BaseBuildingModel _t_petSchool = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
            Singleton<CityBuildModel>.instance.CreateBuildingBubble(_t_petSchool);
            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            Singleton<TaskNewMgr>.instance.SelectFitRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, _t_petSchool);
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, null);
        }
    }
}
