/*
 * Completes a recruitment. The barracks found by uid has the recruited quantity added to its
 * usable soldiers of that type. Its recruiting state and manage timers are then cleared, the
 * running-building count is refreshed, and two UI messages go out.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 招募完成：招募的士兵加入兵营的可用士兵，兵营回到空闲，刷新兵营气泡与界面
    /// </summary>
    public class GSSubDealer_100_003_RecruitSucNotice : WCGSubDealer<GC2GS_100_003_RecruitSucNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_003_RecruitSucNotice _msg)
        {
            ArmyBuildingModel _t_barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_msg.getBldgUid()) as ArmyBuildingModel;
            if (_t_barracks == null)
                return;

            // The new total is built from the current usable count: for example, 120 held plus a
            // quantity of 30 gives SetSolider(type, 150).
            int _t_have = _t_barracks.GetCanUseArmyModel(_msg.getType()).soliderNum;
            _t_barracks.SetSolider(_msg.getType(), _t_have + _msg.getQuanity());
            _t_barracks.recruiting = null;
            _t_barracks.BuildingState = ArmyBuildingState.None;
            _t_barracks.SetManageTime(0f);
            _t_barracks.SetManageTotalTime(0);

            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            SlgMsgSend.SendMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _t_barracks);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SOLDIER_NUM, _t_barracks);
        }
    }
}
