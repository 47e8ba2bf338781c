/*
 * Keeps the player's server-sent countdown timers, keyed by timer type and object id, together
 * with client-side end times. SetUserInfoTimerList inserts or replaces an entry and computes its
 * end as the client's current time plus the remaining seconds. It drops the entry when the
 * remaining time is zero, then pushes the timer into the model or manager singleton that owns that
 * timer type. ClearData empties both dictionaries and the four model upgrade queues that
 * SetUserInfoTimerList fills.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 玩家倒计时时间管理工具
    /// </summary>
    public class UserInfoTimerMgr : Singleton<UserInfoTimerMgr>
    {
        /// <summary>
        /// 玩家倒计时的字典
        /// </summary>
        public Dictionary<TimerKey, GC2GS.GC2GS_TimerInfo> timerDic;

        /// <summary>
        /// 记录倒计时字典中的倒计时到了什么时间停止
        /// </summary>
        public Dictionary<TimerKey, DateTime> timerEndTime;

        public UserInfoTimerMgr()
        {
            // Both dictionaries use TimerKey.EqualityComparer, so keys match on type and object id
            // field by field.
            timerDic = new Dictionary<TimerKey, GC2GS.GC2GS_TimerInfo>(new TimerKey.EqualityComparer());
            timerEndTime = new Dictionary<TimerKey, DateTime>(new TimerKey.EqualityComparer());
        }

        public void ClearData()
        {
            timerDic.Clear();
            timerEndTime.Clear();
            // The upgrade queues are cleared along with the timers, because the timer handler is
            // what adds entries to them.
            Singleton<CityBuildModel>.instance.upgradeQueue.Clear();
            Singleton<AstrologyModel>.instance.upgradeQueue.Clear();
            Singleton<ScienceModel>.instance.upgradeQueue.Clear();
            Singleton<ApparatusModel>.instance.upgradeQueue.Clear();
        }

        public void SetUserInfoTimerList(GC2GS.GC2GS_TimerInfo info)
        {
            GC2GS.GC2GS_TimerInfo timeInfo = null;
            TimerKey timerKey = new TimerKey((TimerTypeEnum)info.getTimerType(), info.getObjectId());
           
            // A missing key is added first. The next two assignments then overwrite both maps
            // either way, so the entry always ends with the latest info and an end time of now
            // plus remaining seconds, e.g. remaining 90 gives now + 90 s.
            if (!timerDic.TryGetValue(timerKey,out timeInfo))
            {
                timerDic.Add(timerKey, info);
                timerEndTime.Add(timerKey, TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec()));
            }

            timerDic[timerKey] = info;
            timerEndTime[timerKey] = TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec());

            // A zero remaining time removes the timer, so the dictionaries hold only running
            // timers. The switch below still runs and passes the zero on to the owning model.
            if (info.getRemainSec() == 0)
            {
                timerDic.Remove(timerKey);
                timerEndTime.Remove(timerKey);
            }

            // Timer types without a case here only update the dictionaries.
            switch ((TimerTypeEnum)info.getTimerType())
            {
                case TimerTypeEnum.BLDG_UPGRADE:
                    // The object id is the building's unique id. A groupUp of 0 allows asking for
                    // help, and the building joins the upgrade queue only while time remains.
                    BaseBuildingModel b = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(info.getObjectId());
                    b.SetUpgradeTime(info.getRemainSec());
                    b.SetUpgradeTotalTime(info.getTotalTm());
                    b.CanAskForHelpInBuilding = info.getGroupUp() == 0 ? true : false;
                    if (info.getRemainSec() > 0)
                    {
                        Singleton<CityBuildModel>.instance.AddUpgradeInfo(b);
                    }
                    break;
                case TimerTypeEnum.BARRACKS_RECRUIT:
                case TimerTypeEnum.HOSPITAL_CURE:
                    // The building is cast to ArmyBuildingModel. Barracks and MagicBarracks switch
                    // to Recruit and Hospital to Cure; any other type keeps its current state
                    // before the times are set.
                    ArmyBuildingModel arm = (ArmyBuildingModel)Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(info.getObjectId());
                    if (arm.RefData.BuildingType == RefData.EnumBuildingType.Barracks || arm.RefData.BuildingType == RefData.EnumBuildingType.MagicBarracks)
                        arm.BuildingState = ArmyBuildingState.Recruit;
                    else if (arm.RefData.BuildingType == RefData.EnumBuildingType.Hospital)
                        arm.BuildingState = ArmyBuildingState.Cure;

                    arm.SetManageTime(info.getRemainSec());
                    arm.SetManageTotalTime(info.getTotalTm());
                    break;
                case TimerTypeEnum.Ordnance_ApparatusUp:
                    // The object id is narrowed to int to look up the apparatus. This case and the
                    // science and astrology cases follow the building pattern of help flag, times,
                    // and queueing only while time remains.
                    ApparatusItemModel apparatus = Singleton<ApparatusModel>.instance.GetApparatusById((int)info.getObjectId());
                    apparatus.CanAskForHelp = info.getGroupUp() == 0 ? true : false;
                    apparatus.SetUpgradeTime(info.getRemainSec());
                    apparatus.SetUpgradeTotalTime(info.getTotalTm());
                    if (info.getRemainSec() > 0)
                    {
                        Singleton<ApparatusModel>.instance.AddUpgradeInfo(apparatus);
                    }
                    break;
                case TimerTypeEnum.Institute_Study:
                    ScienceItemModel science = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelByRefId((int)info.getObjectId());
                    science.CanAskForHelp = info.getGroupUp() == 0 ? true : false;
                    science.SetUpgradeTime(info.getRemainSec());
                    science.SetUpgradeTotalTime(info.getTotalTm());
                    if (info.getRemainSec() > 0)
                    {
                        Singleton<ScienceModel>.instance.AddUpgradeInfo(science);
                    }
                    break;
                case TimerTypeEnum.Energy_Restore:
                    Singleton<CurrencyMgr>.instance.InitEnergySecondTime(info.getRemainSec());
                    break;
                case TimerTypeEnum.WarToken_Restore:
                    Singleton<CurrencyMgr>.instance.InitWarTokenSecondTime(info.getRemainSec());
                    break;
                case TimerTypeEnum.HuntToken_Restore:
                    Singleton<CurrencyMgr>.instance.InitHuntTokenSecondTime(info.getRemainSec());
                    break;
                case TimerTypeEnum.CityOpenShield:
                    // The shield passes its own timer type along with the remaining seconds.
                    Singleton<CharacterMgr>.instance.InitBuffTime(info.getRemainSec(), (TimerTypeEnum)info.getTimerType());
                    break;
                case TimerTypeEnum.Fight_Fanatic:
                    // This case always uses the WarFever effect, whereas Item_Buff below reads the
                    // effect type from the object id.
                    Singleton<CharacterMgr>.instance.AddBuffTime(info.getRemainSec(), RefData.EnumPassiveEffectType.WarFever, true);
                    break;
                case TimerTypeEnum.Item_Buff:
                    Singleton<CharacterMgr>.instance.AddBuffTime(info.getRemainSec(), (RefData.EnumPassiveEffectType)info.getObjectId(), true);
                    break;
                case TimerTypeEnum.PetSchool_AstologyUp:
                    AstrologyItemModel astrology = Singleton<AstrologyModel>.instance.GetCurrentScienceItemModelByRefId((int)info.getObjectId());
                    astrology.CanAskForHelp = info.getGroupUp() == 0 ? true : false;
                    astrology.SetUpgradeTime(info.getRemainSec());
                    astrology.SetUpgradeTotalTime(info.getTotalTm());
                    if (info.getRemainSec() > 0)
                    {
                        Singleton<AstrologyModel>.instance.AddUpgradeInfo(astrology);
                    }
                    break;
                case TimerTypeEnum.CityWall_CrystalStore:
                    Singleton<CityWallModel>.instance.crystalItemModel.RecoverTime = info.getRemainSec();
                    Singleton<CityWallModel>.instance.crystalItemModel.IsRecover = true;
                    break;
                case TimerTypeEnum.CityWall_WallMHPStore:
                    WallBuidlingModel wall = (WallBuidlingModel)Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.CityWall);
                    wall.RecoverTime = info.getRemainSec();
                    break;
                case TimerTypeEnum.EquipForging:
                    // Forging keeps an absolute end time and the raw info, then broadcasts the
                    // remaining seconds to listeners.
                    Singleton<ItemMgr>.instance.ArtifactForgingTime = TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec());
                    Singleton<ItemMgr>.instance.artifactTimerInfo = info;

                    var msgMode = new SpeedMsgModel();
                    msgMode.time = info.getRemainSec();
                    SlgMsgSend.SendMsg(SlgMsgType.SPEED_FORGE_CALLBACK, msgMode);
                    break;
                case TimerTypeEnum.PubTask:
                    var msgMode2 = new SpeedMsgModel();
                    msgMode2.time = info.getRemainSec();
                    SlgMsgSend.SendMsg(SlgMsgType.SPEED_PUBTASK_CALLBACK, msgMode2);
                    break;

                case TimerTypeEnum.CastleLvGift:
                    // The level gift is recorded even at zero remaining time, unlike TriggerGift,
                    // which is recorded only while time remains.
                    Singleton<RechargeGiftMgr>.instance.AddRechargeGiftTimeData((int)info.getObjectId(), TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec()));
                    break;
                case TimerTypeEnum.CastleFire:
                    // Fire is on only while time remains, but the end time is updated in both
                    // cases.
                    Singleton<MainCityModel>.instance.SetFire(info.getRemainSec() > 0);
                    Singleton<MainCityModel>.instance.SetFireEndTime(TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec()));
                    break;

                case TimerTypeEnum.TriggerGift:
                    if (info.getRemainSec() > 0)
                    {
                        Singleton<RechargeGiftMgr>.instance.AddRechargeGiftTimeData((int)info.getObjectId(), TimeUtil.GetCurrentTimeByClient().AddSeconds(info.getRemainSec()));
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Identifies one timer by its type and object id; used as the key of both dictionaries.
    /// </summary>
    public struct TimerKey
    {
        public TimerTypeEnum timerType;
        public long objectId;

        public TimerKey(TimerTypeEnum _timerType, long _objectId)
        {
            timerType = _timerType;
            objectId = _objectId;
        }

        public class EqualityComparer : IEqualityComparer<TimerKey>
        {
            public bool Equals(TimerKey t1, TimerKey t2)
            {
                return t1.timerType == t2.timerType && t1.objectId == t2.objectId;
            }
            public int GetHashCode(TimerKey obj)
            {
                // XORs the enum's int value with the long's hash. For type 3 and id 5,
                // long.GetHashCode gives 5, so the result is 3 ^ 5 = 6. Equal keys always hash
                // equally, but distinct keys can collide.
                return (int)obj.timerType ^ obj.objectId.GetHashCode();
            }
        }
    }
}
