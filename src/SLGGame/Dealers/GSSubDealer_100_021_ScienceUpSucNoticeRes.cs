/*
 * Finishes a science research. The message id is a ScienceDoc key, and that doc's ScienceId finds
 * the current item. If the item is still queued, it is cleared and a success tip shows its name
 * and level. The institute's bubble, the running count and the recommended tasks are then
 * refreshed and the callback is sent.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 科技研究完成（计时结束）：研究中的科技升一级并移出研究队列，提示研究成功，刷新学院气泡与推荐任务
    /// </summary>
    public class GSSubDealer_100_021_ScienceUpSucNoticeRes : WCGSubDealer<GC2GS_100_021_ScienceUpSucNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_021_ScienceUpSucNoticeRes _msg)
        {
            ScienceDoc _t_doc = ScienceDocTable.ScienceDocsByKey(_msg.getId());
            ScienceItemModel _t_item = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelBySciencId(_t_doc.ScienceId);
            // 只处理还在研究队列中的科技：已用钻石立即完成的（UpScienceRes 已升级）不再升级
            if (_t_item == null || !Singleton<ScienceModel>.instance.upgradeQueue.Contains(_t_item))
                return;

            _t_item.ClearScienceItemInfo();
            // The tip reads RefData.ScienceLv after ClearScienceItemInfo has run, so it shows the
            // level the item holds once cleared.
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ScienceUpgradeSuccess",
                SLGLanguageSqlite.instance.GetLanguage(_t_item.TypeRefData.ScienceName), _t_item.RefData.ScienceLv));

            BaseBuildingModel _t_institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
            Singleton<CityBuildModel>.instance.CreateBuildingBubble(_t_institute);
            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            Singleton<TaskNewMgr>.instance.SelectFitRecommonTask();
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, _t_institute);
        }
    }
}
