/*
 * Sets absolute soldier counts. Each usable type is routed by its soldier doc to the magic or
 * ordinary barracks and overwritten there. Wounded counts are written into the hospital, and then
 * listeners are told. Unlike recruit and cure completion, quantities here replace the stored
 * values rather than add to them.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 士兵数量通知：soldiers 为各种士兵的可用数量（记入其兵营或魔法兵营），woundedSoldiers 为医院里
    /// 的伤兵数量（数量为 0 的移除）
    /// </summary>
    public class GSSubDealer_100_027_SoldierNoticeRes : WCGSubDealer<GC2GS_100_027_SoldierNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_027_SoldierNoticeRes _msg)
        {
            CityBuildModel _t_city = Singleton<CityBuildModel>.instance;
            // Both barracks are fetched once before the loop, and either may be null; the soldier
            // types that map to a missing building are skipped.
            ArmyBuildingModel _t_barracks = _t_city.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            ArmyBuildingModel _t_magicBarracks = _t_city.GetBuildingInfoByBuildingType(EnumBuildingType.MagicBarracks) as ArmyBuildingModel;
            for (int i = 0; i < _msg.getSoldiers().Count; i++)
            {
                int _t_type = _msg.getSoldiers()[i].getType();
                ArmyBuildingModel _t_building = SoliderDocTable.SoliderDocsByKey(_t_type).BarracksType == EnumBarracksType.MagicBarracks ? _t_magicBarracks : _t_barracks;
                if (_t_building != null)
                    _t_building.SetSolider(_t_type, _msg.getSoldiers()[i].getQuanity());
            }

            ArmyBuildingModel _t_hospital = _t_city.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital) as ArmyBuildingModel;
            if (_t_hospital != null)
            {
                for (int i = 0; i < _msg.getWoundedSoldiers().Count; i++)
                    _t_hospital.SetWounded(_msg.getWoundedSoldiers()[i].getType(), _msg.getWoundedSoldiers()[i].getQuanity());
                SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, _t_hospital);
            }

            // This message always goes out with null, even when no barracks or hospital was found.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SOLDIER_NUM, null);
        }
    }
}
