/*
 * Keeps the client copy of one activity summary. SetData copies the server fields, resolves the
 * config row from the activity id and converts the three times. The constructor just calls
 * SetData, so creation and later updates fill the object the same way. The Is* checks compare a
 * given time against the stored window.
 */
using System;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 一个进行中（或预告中）的活动：服务器简略信息加上活动配置行。
    /// ActivityMgr.activityDic 以 activityType 为键保存它。
    /// </summary>
    public class ActivityGroup
    {
        /// <summary>活动配置 id（ActivityTypeDoc 的键）</summary>
        public int refActivityId;
        public ActivityTypeDoc refActivity;
        public EnumActivityType activityType;
        /// <summary>该类活动自己表里的行 id（ActivityInfernalDoc、ActivitySingleDoc ...）</summary>
        public int refDefiniteId;

        public DateTime noticeTime;
        public DateTime beginTime;
        public DateTime endTime;

        /// <summary>玩家是否点开过（未点开显示红点）</summary>
        public bool isClicked;

        public ActivityGroup(GC2GS_ActivitySummaryInfo _info)
        {
            SetData(_info);
        }

        public void SetData(GC2GS_ActivitySummaryInfo _info)
        {
            refActivityId = _info.getActivityId();
            refActivity = ActivityTypeDocTable.ActivityTypeDocsByKey(refActivityId);
            activityType = (EnumActivityType)_info.getActivityType();
            refDefiniteId = _info.getDefiniteId();
            noticeTime = TimeUtil.GetDataTime(_info.getNoticeTime());
            beginTime = TimeUtil.GetDataTime(_info.getBeginTime());
            endTime = TimeUtil.GetDataTime(_info.getEndTime());
            isClicked = _info.getIsClick();
        }

        /// <summary>已开始且未结束</summary>
        public bool IsOpen(DateTime _now)
        {
            // Both ends are inclusive, so exactly at beginTime or endTime the activity counts as
            // open. IsEnded starts strictly after endTime, which leaves no gap between the two.
            return _now >= beginTime && _now <= endTime;
        }

        /// <summary>预告期：已过预告时间、还未开始</summary>
        public bool IsPreparing(DateTime _now)
        {
            // Both bounds are strict, so exactly at noticeTime the activity is not yet preparing.
            return _now > noticeTime && _now < beginTime;
        }

        public bool IsEnded(DateTime _now)
        {
            return _now > endTime;
        }
    }
}
