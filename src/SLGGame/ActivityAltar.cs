/*
 * Holds one activity draw door built from a server altar record. It keeps the door's config row,
 * looked up by altar id, and its open window both as raw timestamps and as DateTime values
 * converted by TimeUtil.GetDataTime.
 */
using System;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 活动祭坛每档积分奖励的状态（ActivityMgr.activityAltarStateList 的元素）
    /// </summary>
    public enum ResultDoorState
    {
        NotPass = 0,    //积分未达到
        Pass = 1,       //已达到，可领取
        Received = 2,   //已领取
    }

    /// <summary>
    /// 活动抽卡的一扇门：配置行和开放时间。ActivityMgr.activityAltarDic 以门的类型（altarRef.AltarType）为键保存它。
    /// </summary>
    public class ActivityAltar
    {
        public ActivityAltarDoc altarRef;
        /// <summary>服务器时间戳（秒）</summary>
        public long beginTimeStamp;
        public long endTimeStamp;
        /// <summary>与 TimeUtil.GetCurrentTimeByClient 比较的时间</summary>
        public DateTime beginTime;
        public DateTime endTime;

        public ActivityAltar(GC2GS_ActivityAltarInfo _info)
        {
            // The looked-up row is stored as returned; ActivityMgr later uses altarRef.AltarType
            // as the dictionary key.
            altarRef = ActivityAltarDocTable.ActivityAltarDocsByKey(_info.getAltarId());
            beginTimeStamp = _info.getBeginTime();
            endTimeStamp = _info.getEndTime();
            beginTime = TimeUtil.GetDataTime(beginTimeStamp);
            endTime = TimeUtil.GetDataTime(endTimeStamp);
        }
    }
}
