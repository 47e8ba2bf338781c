/*
 * Completes a healing. Each healed soldier type is routed by its soldier doc to the magic barracks
 * or the ordinary barracks and added to that building's usable count. Then the hospital found by
 * uid has its cure list, state and timers reset, the running count is refreshed, and two UI
 * messages are sent.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 治疗完成：治好的士兵回到各自兵营（兵营或魔法兵营）的可用士兵，医院回到空闲，刷新气泡与界面
    /// </summary>
    public class GSSubDealer_100_004_CureSucNotice : WCGSubDealer<GC2GS_100_004_CureSucNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_004_CureSucNotice _msg)
        {
            ArmyBuildingModel _t_hospital = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_msg.getBldgUid()) as ArmyBuildingModel;
            if (_t_hospital == null)
                return;

            for (int i = 0; i < _msg.getSoldiers().Count; i++)
            {
                int _t_type = _msg.getSoldiers()[i].getType();
                // Any barracks type other than MagicBarracks sends the soldiers to the ordinary
                // Barracks building.
                EnumBarracksType _t_barracksType = SoliderDocTable.SoliderDocsByKey(_t_type).BarracksType;
                ArmyBuildingModel _t_barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(
                    _t_barracksType == EnumBarracksType.MagicBarracks ? EnumBuildingType.MagicBarracks : EnumBuildingType.Barracks) as ArmyBuildingModel;
                // A type whose barracks is not built is skipped, so those healed soldiers are not
                // added anywhere, but the hospital is still reset below.
                if (_t_barracks == null)
                    continue;
                int _t_have = _t_barracks.GetCanUseArmyModel(_t_type).soliderNum;
                _t_barracks.SetSolider(_t_type, _t_have + _msg.getSoldiers()[i].getQuanity());
            }

            _t_hospital.cureingList.Clear();
            _t_hospital.BuildingState = ArmyBuildingState.None;
            _t_hospital.SetManageTime(0f);
            _t_hospital.SetManageTotalTime(0);

            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            SlgMsgSend.SendMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _t_hospital);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SOLDIER_NUM, _t_hospital);
        }
    }
}
