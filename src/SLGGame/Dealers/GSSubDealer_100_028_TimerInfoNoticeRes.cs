/*
 * Processes each timer in a notice in order. Before UserInfoTimerMgr stores a timer, it works out
 * whether the timer is for a building upgrade, a research item, or an active barracks or hospital,
 * and whether that building or item is already queued. After the store, it sends speed-up, cancel
 * or start messages based on that earlier snapshot. Helper methods find the research item, test
 * its queue, find the active building and drive the research messages.
 */
using ALBasicProtocolPack;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 玩家的倒计时（建筑升级、招募、研究……）。队列中的升级或研究又来了倒计时：还有剩余时间为加速（发加速消息），
    /// 剩余 0 为取消（移出队列，发取消消息；完成另有完成通知）；学院外的研究（占星、机关武备）新来的倒计时为开始研究。
    /// </summary>
    public class GSSubDealer_100_028_TimerInfoNoticeRes : WCGSubDealer<GC2GS_100_028_TimerInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_028_TimerInfoNoticeRes _msg)
        {
            for (int i = 0; i < _msg.getTimers().Count; i++)
            {
                GC2GS_TimerInfo _t_timer = _msg.getTimers()[i];
                // At most one of _t_study and _t_building is set, because each needs a different
                // timer type.
                UpgradeItemModel _t_study = _getStudy(_t_timer);
                BaseBuildingModel _t_building = (TimerTypeEnum)_t_timer.getTimerType() == TimerTypeEnum.BLDG_UPGRADE
                    ? Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_t_timer.getObjectId()) : null;
                // Queue membership is captured before the timer is stored below, and every branch
                // decides from this captured value.
                bool _t_queued = null != _t_study ? _isQueued(_t_study) : null != _t_building && Singleton<CityBuildModel>.instance.upgradeQueue.Contains(_t_building);
                // Only a barracks or hospital whose ManageTime is already above 0 is returned, so
                // a fresh recruit or cure timer sends nothing.
                ArmyBuildingModel _t_army = _getManaging(_t_timer);

                Singleton<UserInfoTimerMgr>.instance.SetUserInfoTimerList(_t_timer);

                long _t_remain = _t_timer.getRemainSec();
                // A building upgrade timer for a building that is not in the upgrade queue is only
                // stored.
                if (null != _t_building && _t_queued)
                {
                    if (_t_remain > 0)
                    {
                        SlgMsgSend.SendMsg(SlgMsgType.SPEED_BUILDING_CALLBACK, new SpeedBuildingMsgModel(_t_remain, _t_building));
                    }
                    else
                    {
                        // A remaining time of 0 or less on a queued building is a cancel: the
                        // building leaves the queue and gets its bubble rebuilt before the
                        // listeners are told.
                        Singleton<CityBuildModel>.instance.RemoveUpgradeInfo(_t_building);
                        Singleton<CityBuildModel>.instance.CreateBuildingBubble(_t_building);
                        SlgMsgSend.SendMsg(SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, _t_building);
                    }
                }
                else if (null != _t_study)
                {
                    _dealStudy(_t_timer, _t_study, _t_queued);
                }
                else if (null != _t_army && _t_remain > 0)
                {
                    // An active barracks or hospital whose remaining time has reached 0 sends
                    // nothing here.
                    SpeedMsgModel _t_speed = new SpeedMsgModel();
                    _t_speed.time = _t_remain;
                    SlgMsgSend.SendMsg(SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, _t_speed);
                }
            }
        }

        /// <summary>
        /// 研究类倒计时（学院、兵器工厂、星相台）的研究项；其他为空
        /// </summary>
        private static UpgradeItemModel _getStudy(GC2GS_TimerInfo _timer)
        {
            int _t_id = (int)_timer.getObjectId();
            switch ((TimerTypeEnum)_timer.getTimerType())
            {
                case TimerTypeEnum.Institute_Study:
                    return Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId(_t_id);
                case TimerTypeEnum.Ordnance_ApparatusUp:
                    return Singleton<ApparatusModel>.instance.GetApparatusById(_t_id);
                case TimerTypeEnum.PetSchool_AstologyUp:
                    return Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId(_t_id);
            }
            // Building upgrade, recruit, cure and any other timer type return null.
            return null;
        }

        /// <summary>
        /// Tests the queue of the model that owns the item's concrete type. Anything that is
        /// neither science nor apparatus is cast to AstrologyItemModel, so only items returned by
        /// _getStudy belong here.
        /// </summary>
        private static bool _isQueued(UpgradeItemModel _study)
        {
            if (_study is ScienceItemModel)
                return Singleton<ScienceModel>.instance.upgradeQueue.Contains((ScienceItemModel)_study);
            if (_study is ApparatusItemModel)
                return Singleton<ApparatusModel>.instance.upgradeQueue.Contains((ApparatusItemModel)_study);
            return Singleton<AstrologyModel>.instance.upgradeQueue.Contains((AstrologyItemModel)_study);
        }

        /// <summary>
        /// 已在招募或治疗的兵营、医院（倒计时再来为加速）；其他为空
        /// </summary>
        private static ArmyBuildingModel _getManaging(GC2GS_TimerInfo _timer)
        {
            TimerTypeEnum _t_type = (TimerTypeEnum)_timer.getTimerType();
            if (_t_type != TimerTypeEnum.BARRACKS_RECRUIT && _t_type != TimerTypeEnum.HOSPITAL_CURE)
                return null;
            ArmyBuildingModel _t_army = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_timer.getObjectId()) as ArmyBuildingModel;
            return null != _t_army && _t_army.ManageTime > 0f ? _t_army : null;
        }

        /// <summary>
        /// 研究的加速、取消或开始（开始只处理占星与机关武备：学院的研究开始由研究请求的应答处理）
        /// </summary>
        private static void _dealStudy(GC2GS_TimerInfo _timer, UpgradeItemModel _study, bool _wasQueued)
        {
            long _t_remain = _timer.getRemainSec();
            EnumBuildingType _t_buildingType;
            SlgMsgType _t_upgradeMsg, _t_speedMsg, _t_cancelMsg;
            SpeedMsgModel _t_speed;
            // Each research kind picks its building, its three message types and its speed
            // payload; the final else treats every other item as astrology.
            if (_study is ScienceItemModel)
            {
                _t_buildingType = EnumBuildingType.Institute;
                _t_upgradeMsg = SlgMsgType.UPGRADE_SCIENCE_CALLABCK;
                _t_speedMsg = SlgMsgType.SPEED_SCIENCE_CALLBACK;
                _t_cancelMsg = SlgMsgType.CANCEL_SCIENCE_CALLBACK;
                _t_speed = new SpeedScienceMsgModel(_t_remain, (ScienceItemModel)_study);
            }
            else if (_study is ApparatusItemModel)
            {
                _t_buildingType = EnumBuildingType.Ordnance;
                _t_upgradeMsg = SlgMsgType.UPGRADE_APPARATUS_CALLBACK;
                _t_speedMsg = SlgMsgType.SPEED_APPARATUS_CALLBACK;
                _t_cancelMsg = SlgMsgType.CANCEL_APPARATUS_CALLBACK;
                _t_speed = new SpeedApparatusMsgModel(_t_remain, (ApparatusItemModel)_study);
            }
            else
            {
                _t_buildingType = EnumBuildingType.PetSchool;
                _t_upgradeMsg = SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK;
                _t_speedMsg = SlgMsgType.SPEED_ASTROLOGY_CALLBACK;
                _t_cancelMsg = SlgMsgType.CANCEL_ASTROLOGY_CALLABCK;
                _t_speed = new SpeedAstrologyMsgModel(_t_remain, (AstrologyItemModel)_study);
            }
            BaseBuildingModel _t_building = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_t_buildingType);

            // A queued item with time left is a speed-up: only the speed message is sent, with no
            // bubble or count refresh.
            if (_wasQueued && _t_remain > 0)
            {
                SlgMsgSend.SendMsg(_t_speedMsg, _t_speed);
                return;
            }
            // A queued item with 0 or less remaining is a cancel: it leaves its own model's queue,
            // and the closing message switches to the cancel type.
            if (_wasQueued)
            {
                if (_study is ScienceItemModel)
                    Singleton<ScienceModel>.instance.RemoveUpgradeInfo((ScienceItemModel)_study);
                else if (_study is ApparatusItemModel)
                    Singleton<ApparatusModel>.instance.RemoveUpgradeInfo((ApparatusItemModel)_study);
                else
                    Singleton<AstrologyModel>.instance.RemoveUpgradeInfo((AstrologyItemModel)_study);
                _t_upgradeMsg = _t_cancelMsg;
            }
            else if (_t_remain <= 0 || _study is ScienceItemModel)
            {
                // Unqueued timers with no time left, and every unqueued science timer, stop here.
                // For example, an unqueued astrology item with remain 3600 falls through as a
                // start.
                return;
            }
            // Cancel and start share this tail: it refreshes the building's bubble and the running
            // count, then sends the chosen message with the building.
            Singleton<CityBuildModel>.instance.CreateBuildingBubble(_t_building);
            Singleton<CityBuildModel>.instance.RefreshArmsBuildingRuningCount();
            SlgMsgSend.SendMsg(_t_upgradeMsg, _t_building);
        }
    }
}
