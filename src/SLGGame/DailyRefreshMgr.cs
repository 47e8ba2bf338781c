/*
 * Mirrors the server's daily counters, keyed by DailyRefreshValueType, and broadcasts changes.
 * Values come from the full list reply and from single-record notices. A daily reset clears the
 * table and asks the server for the list again.
 */
using System.Collections.Generic;
using UnityEngine;
using GC2GS.p007_OtherOp;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    public class DailyRefreshMgr : Singleton<DailyRefreshMgr>
    {
        /// <summary>
        /// Keyed by the enum cast to int, mapping to the counter's current value.
        /// </summary>
        private Dictionary<int, int> dailyRefreshValueTable;
               

        public DailyRefreshMgr()
        {
            dailyRefreshValueTable = new Dictionary<int, int>();         
        }

        /// <summary>
        /// A counter not in the table reads as 0.
        /// </summary>
        public int GetDailyRefreshValue(DailyRefreshValueType _valuleType)
        {
            int _value = 0;
            dailyRefreshValueTable.TryGetValue((int)_valuleType, out _value);
            return _value;
        }

        private void RefreshDailyValue(int _index, int _value)
        {
            DailyRefreshValueType refreshTypeValue = (DailyRefreshValueType)_index;
            // Missing keys read as 0, so a first value of 0 is stored without any change message.
            int _oldValue = GetDailyRefreshValue(refreshTypeValue);
            dailyRefreshValueTable[(int)refreshTypeValue] = _value;
            if (_oldValue != _value)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, new SlgMsgDailyRefresh(refreshTypeValue, _value));
            }
        }
       

        public void Send_GCWriter_007_003_DailyReocrdList()
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_007_003_DailyReocrdList.make_007_003_DailyReocrdList());
        }

        public void Reve_007_003_DailyReocrdListRes(GC2GS_007_003_DailyReocrdListRes _msg)
        {
            for (int i = 0; i < _msg.getRecordList().Count; ++i)
            {
                RefreshDailyValue(_msg.getRecordList()[i].getCounterType(), _msg.getRecordList()[i].getCount());
            }
        }

        public void Reve_100_024_DailyRecordNoticeRes(GC2GS_100_024_DailyRecordNoticeRes _msg)
        {
            RefreshDailyValue(_msg.getRecord().getCounterType(), _msg.getRecord().getCount());
        }

        /// <summary>
        /// Daily reset: the counters start again from the server's list, which is asked for anew.
        /// </summary>
        public void Recv_100_035_NoticeDailyResetRes(GC2GS_100_035_NoticeDailyResetRes _msg)
        {
            // Clearing comes before the new request, so the reply fills an empty table. Until it
            // arrives, every counter reads as 0.
            dailyRefreshValueTable.Clear();
            Send_GCWriter_007_003_DailyReocrdList();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_DAILY_REFRESH_RESET, null);
        }
    }
}
