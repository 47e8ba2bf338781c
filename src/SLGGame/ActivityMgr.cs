/*
 * Keeps the client-side activity state and updates it from server replies. Each Recv_ handler
 * overwrites the fields of one activity kind, either replacing lists whole or patching one index,
 * and then sends an SlgMsgSend message so panels refresh from the public fields. activityDic is
 * keyed by activity type. The full-list reply clears it first, while add and update replies merge
 * through _addActivity.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p028_ActivityOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 活动管理：所有进行中（或预告中）的活动，以及各类活动的积分、排名、兑换和商店数据。
    /// 数据来自 28 号主协议（GSMainDealer_028_ActivityOp）的各子处理，变化后通过 SlgMsgSend 通知界面。
    /// </summary>
    public class ActivityMgr : Singleton<ActivityMgr>
    {
        /// <summary>以活动类型（EnumActivityType 的值）为键</summary>
        public Dictionary<int, ActivityGroup> activityDic = new Dictionary<int, ActivityGroup>();

        //终极挑战
        public int infernalIntegral;
        public int infernalRewardId;
        //单人竞技
        public int singleIntegral;
        public int singleRewardId;
        //狩猎
        public int huntingIntegral;
        public int huntingRank;
        public int huntingRewardId;
        //杀敌积分（通用）
        public int cycleIntegral;
        public int cycleRewardId;
        //活动任务进度，按任务顺序
        public List<int> taskProgressList = new List<int>();

        //活动抽卡：当前开放的门（0 表示没有），各门信息（以门类型为键），各档积分奖励状态（ResultDoorState）
        public int drawDoorType;
        public Dictionary<int, ActivityAltar> activityAltarDic = new Dictionary<int, ActivityAltar>();
        public List<int> activityAltarStateList = new List<int>();
        public int altarScore;
        public int altarRewardId;

        //节日兑换：配置行 id 和每一项已兑换次数
        public int exchangeRefId;
        public List<int> exchangedTimesList = new List<int>();
        //节日商店：配置行 id 和每一项已购买次数
        public int activityShopRefId;
        public List<int> shopBuyTimesList = new List<int>();

        /// <summary>
        /// Returns every field to its initial value, with drawDoorType 0 meaning no open door. It
        /// sends no messages, so listeners are not told.
        /// </summary>
        public void Discard()
        {
            activityDic.Clear();
            infernalIntegral = infernalRewardId = 0;
            singleIntegral = singleRewardId = 0;
            huntingIntegral = huntingRank = huntingRewardId = 0;
            cycleIntegral = cycleRewardId = 0;
            taskProgressList.Clear();
            drawDoorType = 0;
            activityAltarDic.Clear();
            activityAltarStateList.Clear();
            altarScore = altarRewardId = 0;
            exchangeRefId = 0;
            exchangedTimesList.Clear();
            activityShopRefId = 0;
            shopBuyTimesList.Clear();
        }

        /// <summary>
        /// 活动列表的顺序：未点开过的在前，然后进行中的在预告中的前面，再按配置的 Sort、开始时间、活动 id。
        /// </summary>
        public static int SortActivity(ActivityGroup _a, ActivityGroup _b)
        {
            // Works as a comparison for List.Sort, where a negative result puts _a first. Example:
            // if _a is unclicked and _b is clicked, this returns -1, so _a comes first whatever
            // their times.
            if (_a.isClicked != _b.isClicked)
                return _a.isClicked ? 1 : -1;
            // The client time is read on every comparison. Only activities inside their window
            // count as open, so preparing and ended ones sort together after them.
            DateTime _t_now = TimeUtil.GetCurrentTimeByClient();
            bool _t_aOpen = _a.IsOpen(_t_now);
            bool _t_bOpen = _b.IsOpen(_t_now);
            if (_t_aOpen != _t_bOpen)
                return _t_aOpen ? -1 : 1;
            // Remaining ties fall through to config Sort, then the earlier beginTime, then the
            // lower refActivityId.
            int _t_order = _a.refActivity.Sort.CompareTo(_b.refActivity.Sort);
            if (_t_order != 0)
                return _t_order;
            _t_order = _a.beginTime.CompareTo(_b.beginTime);
            if (_t_order != 0)
                return _t_order;
            return _a.refActivityId.CompareTo(_b.refActivityId);
        }

        /// <summary>
        /// 玩家点开活动：去掉红点并告诉服务器
        /// </summary>
        public void ClickActivity(ActivityGroup _activity)
        {
            // An activity that is already clicked returns early, so repeated clicks send nothing
            // to the server.
            if (_activity == null || _activity.isClicked)
                return;
            // The flag is set locally before the server answers; Recv_028_006 sets it again when
            // the reply arrives.
            _activity.isClicked = true;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_028_006_ActicityClick.make_028_006_ActicityClick(_activity.refActivityId));
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_CLICK_RED, _activity);
        }

        /// <summary>有没有未点开过的活动（主界面活动按钮的红点）</summary>
        public bool HasUnclickedActivity(bool _daily)
        {
            foreach (var _pair in activityDic)
            {
                // Only activities whose config IsDailyActivity equals _daily count, so daily and
                // non-daily activities get separate red dots. The loop stops at the first match.
                if (_pair.Value.refActivity.IsDailyActivity == _daily && !_pair.Value.isClicked)
                    return true;
            }
            return false;
        }

        private void _addActivity(GC2GS_ActivitySummaryInfo _info)
        {
            // Null summaries are ignored, but the add and update handlers still send ACTIVITY_ADD
            // afterwards.
            if (_info == null)
                return;
            ActivityGroup _t_group;
            // The key is the activity type, not the id. A summary for a type already present
            // updates that same object in place, so references held elsewhere see the new data.
            if (activityDic.TryGetValue(_info.getActivityType(), out _t_group))
                _t_group.SetData(_info);
            else
                activityDic[_info.getActivityType()] = new ActivityGroup(_info);
        }

        #region 28 号协议
        public void Recv_028_001_ActivitySummaryInfoRes(GC2GS_028_001_ActivitySummaryInfoRes _msg)
        {
            // Clearing first drops activities the server no longer lists. Within the list, a later
            // entry of the same type updates the earlier one.
            activityDic.Clear();
            List<GC2GS_ActivitySummaryInfo> _t_list = _msg.getActivityList();
            for (int i = 0; i < _t_list.Count; i++)
            {
                _addActivity(_t_list[i]);
            }
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_ADD, null);
        }

        public void Recv_028_002_ActicityInfernalInfoRes(GC2GS_028_002_ActicityInfernalInfoRes _msg)
        {
            infernalIntegral = _msg.getIntegral();
            infernalRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_INFERNAL, null);
        }

        public void Recv_028_003_ActicitySingleInfoRes(GC2GS_028_003_ActicitySingleInfoRes _msg)
        {
            singleIntegral = _msg.getIntegral();
            singleRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SINGLE, null);
        }

        public void Recv_028_004_ActicitySummaryInfoAddRes(GC2GS_028_004_ActicitySummaryInfoAddRes _msg)
        {
            // Goes through the same merge as the full list, so an add for an existing type updates
            // it instead of duplicating it.
            _addActivity(_msg.getActivityInfo());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_ADD, null);
        }

        public void Recv_028_005_ActicitySummaryInfoDelRes(GC2GS_028_005_ActicitySummaryInfoDelRes _msg)
        {
            // The message is sent only if the type was present, so removing an unknown type is
            // silent.
            if (activityDic.Remove(_msg.getActivityType()))
                SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DEL, null);
        }

        public void Recv_028_006_ActicityClickRes(GC2GS_028_006_ActicityClickRes _msg)
        {
            // The reply carries an activity id, but the dictionary is keyed by type, so this scans
            // the values and stops at the first id match. With no match nothing changes and
            // nothing is sent.
            foreach (var _pair in activityDic)
            {
                if (_pair.Value.refActivityId == _msg.getActivityId())
                {
                    _pair.Value.isClicked = true;
                    SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_CLICK_RED, _pair.Value);
                    break;
                }
            }
        }

        public void Recv_028_007_ActicityHuntInfoRes(GC2GS_028_007_ActicityHuntInfoRes _msg)
        {
            huntingIntegral = _msg.getIntegral();
            huntingRank = _msg.getRank();
            huntingRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_HUNT, null);
        }

        /// <summary>
        /// 限时排行的通知：狩猎活动的积分与排名变了（奖励档不变）
        /// </summary>
        public void Recv_100_045_LimitRankInfoNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_045_LimitRankInfoNoticeRes _msg)
        {
            // Only the integral and the rank change here; huntingRewardId keeps the value from the
            // hunt info or panel replies.
            huntingIntegral = _msg.getIntegral();
            huntingRank = _msg.getRank();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_HUNT, null);
        }

        public void Recv_028_008_ActicityRankRes(GC2GS_028_008_ActicityRankRes _msg)
        {
            // Rank lists are not stored; they are only forwarded in this message.
            SlgMsgSend.SendMsg(SlgMsgType.RANK_SYSTEM, new SlgMsgRankSystem(_msg.getOwnerRank(), _msg.getRecordList()));
        }

        public void Recv_028_009_ActicityCommomInfoRes(GC2GS_028_009_ActicityCommomInfoRes _msg)
        {
            // One pair of cycle fields serves every activity type that uses this reply, so the
            // last reply wins. The message carries the type so listeners can tell which activity
            // it was.
            cycleIntegral = _msg.getIntegral();
            cycleRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_CYCLE, _msg.getActivityType());
        }

        public void Recv_028_010_ActicityTaskProgressInfoRes(GC2GS_028_010_ActicityTaskProgressInfoRes _msg)
        {
            // Progress is replaced whole, in task order, and holds one activity at a time.
            taskProgressList.Clear();
            taskProgressList.AddRange(_msg.getProgressList());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_PUBTASK, _msg.getActivityType());
        }

        /// <summary>
        /// 活动面板信息（目前只有狩猎活动有面板数据：积分、排名、奖励）
        /// </summary>
        public void Recv_028_014_ActicityPanelInfoRes(GC2GS_028_014_ActicityPanelInfoRes _msg)
        {
            // Writes the same hunting fields as Recv_028_007, but the message carries the activity
            // id instead of null.
            huntingIntegral = _msg.getIntegral();
            huntingRank = _msg.getRank();
            huntingRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_HUNT, _msg.getActivityId());
        }

        /// <summary>
        /// 活动抽卡结果：抽到的物品交给抽卡展示（没有物品是被拒绝了，可以再抽），门的状态随之刷新
        /// </summary>
        public void Recv_028_015_ActivityAltarHeroRes(GC2GS_028_015_ActivityAltarHeroRes _msg)
        {
            // The first argument is 0 when items came back and 1 when the list is empty, so three
            // items give 0 and none give 1. DrawCardMgr's own integral is passed back unchanged.
            Singleton<DrawCardMgr>.instance.OnAltarHero(_msg.getItemList().Count > 0 ? 0 : 1, EnumAltarType.Activity, _msg.getItemList(), 0, Singleton<DrawCardMgr>.instance.integral);
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW, _msg.getItemList());
            // ACTIVITY_DRAW_DOOR is sent only when the door changes, and only after drawDoorType
            // holds the new value.
            if (drawDoorType != _msg.getDoorType())
            {
                drawDoorType = _msg.getDoorType();
                SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_DOOR, drawDoorType);
            }
        }

        public void Recv_028_016_ActivityAltarInfoRes(GC2GS_028_016_ActivityAltarInfoRes _msg)
        {
            drawDoorType = _msg.getDrawDoorType();
            // The door dictionary is rebuilt from scratch and keyed by each config AltarType, so
            // two altars of the same type leave only the later one.
            activityAltarDic.Clear();
            List<GC2GS_ActivityAltarInfo> _t_list = _msg.getAltarList();
            for (int i = 0; i < _t_list.Count; i++)
            {
                ActivityAltar _t_altar = new ActivityAltar(_t_list[i]);
                activityAltarDic[(int)_t_altar.altarRef.AltarType] = _t_altar;
            }
            activityAltarStateList.Clear();
            // The states arrive as ints matching ResultDoorState values.
            activityAltarStateList.AddRange(_msg.getDoorStateList());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_UPDATE, null);
        }

        public void Recv_028_017_ActicitySummaryInfoUpdateRes(GC2GS_028_017_ActicitySummaryInfoUpdateRes _msg)
        {
            // Updates share the add path and the ACTIVITY_ADD message; there is no separate update
            // message.
            _addActivity(_msg.getActivityInfo());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_ADD, null);
        }

        public void Recv_028_018_ActicityFestivalExchangePanelInfoRes(GC2GS_028_018_ActicityFestivalExchangePanelInfoRes _msg)
        {
            exchangeRefId = _msg.getExchangeRefId();
            exchangedTimesList.Clear();
            exchangedTimesList.AddRange(_msg.getExchangedTimesList());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_EXCHANGE, null);
        }

        public void Recv_028_019_ActicityFestivalExchangeItemRes(GC2GS_028_019_ActicityFestivalExchangeItemRes _msg)
        {
            int _t_index = _msg.getIndex();
            // An index outside the list leaves the counts unchanged, but the message still carries
            // that index.
            if (_t_index >= 0 && _t_index < exchangedTimesList.Count)
                exchangedTimesList[_t_index] = _msg.getExchangedTimes();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_EXCHANGE, _t_index);
        }

        public void Recv_028_020_ActicityFestivalShopPanelInfoRes(GC2GS_028_020_ActicityFestivalShopPanelInfoRes _msg)
        {
            activityShopRefId = _msg.getShopRefId();
            shopBuyTimesList.Clear();
            shopBuyTimesList.AddRange(_msg.getBuyTimesList());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SHOP, null);
        }

        public void Recv_028_021_ActicityFestivalShopBuyRes(GC2GS_028_021_ActicityFestivalShopBuyRes _msg)
        {
            int _t_index = _msg.getIndex();
            // Follows the same index rule as the exchange reply.
            if (_t_index >= 0 && _t_index < shopBuyTimesList.Count)
                shopBuyTimesList[_t_index] = _msg.getBuyTimes();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_SHOP, _t_index);
        }

        public void Recv_028_022_ActivityAltarFetchRes(GC2GS_028_022_ActivityAltarFetchRes _msg)
        {
            // The whole state list is replaced, not patched at the claimed index. The index
            // message goes out before the score refresh.
            activityAltarStateList.Clear();
            activityAltarStateList.AddRange(_msg.getDoorStateList());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_REWARD_INDEX, _msg.getIndex());
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, null);
        }

        public void Recv_028_023_ActicityAltarScoreInfoRes(GC2GS_028_023_ActicityAltarScoreInfoRes _msg)
        {
            altarScore = _msg.getScore();
            altarRewardId = _msg.getRewardId();
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, null);
        }

        public void Recv_028_024_ActicityGuildRankRes(GC2GS_028_024_ActicityGuildRankRes _msg)
        {
            // Guild ranks are forwarded without being stored, just like personal ranks.
            SlgMsgSend.SendMsg(SlgMsgType.RANK_GUILD_SYSTEM, new SlgMsgRankGuildSystem(_msg.getOwnerRank(), _msg.getRecordList()));
        }
        #endregion
    }
}
