/*
 * Shows a day-by-day check-in list and lets the player claim each reached day. InitData copies the
 * per-day claim states and the login-day count, sizes the grid to one item per state and forces a
 * refresh. The base grid then calls _refreshItemwnd for each index, so every item gets its 1-based
 * day, its own state and the shared login count. From these, each item picks one of three looks,
 * and a click on its claim button sends a claim request for that day.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 七日签到的格子列表：每天一格，按服务器下发的每天领取状态排列
    /// </summary>
    public class GuiWndDailyCheckinGrid : _AALUGUIBasicGridSubWnd<GuiMonoDailyCheckinGridItem, GuiMonoDailyCheckinGrid, GuiWndDailyCheckinGridItem>
    {
        /// <summary>
        /// Copy of the per-day states, where index 0 is day 1. It is cleared on reset and discard,
        /// so a reused grid stays empty until InitData runs again.
        /// </summary>
        private List<int> _m_lRewardState = new List<int>();
        private int _m_vLoginDays;

        public GuiWndDailyCheckinGrid(GuiMonoDailyCheckinGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GuiWndDailyCheckinGridItem _createItemWnd(GuiMonoDailyCheckinGridItem _itemMono)
        {
            return new GuiWndDailyCheckinGridItem(_itemMono);
        }

        protected override void _refreshItemwnd(GuiWndDailyCheckinGridItem _itemWnd, int _itemIdx)
        {
            // An index past the copied states leaves that item as it was.
            if (_itemIdx >= _m_lRewardState.Count)
            {
                return;
            }
            // Index maps to day by adding one, so index 0 shows day 1.
            _itemWnd.RefreshItem(_itemIdx + 1, _m_lRewardState[_itemIdx], _m_vLoginDays);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            _m_lRewardState.Clear();
        }

        protected override void _onDiscard()
        {
            _m_lRewardState.Clear();
        }

        /// <summary>
        /// 每天的领取状态（按天排列）与已登录的天数；状态表被复制，来源以后的改动要再调用一次
        /// </summary>
        public void InitData(List<int> _rewardState, int _loginDays)
        {
            // Clearing before the copy makes a second call replace the states rather than append
            // to them. A null list gives a grid with zero items.
            _m_lRewardState.Clear();
            if (null != _rewardState)
            {
                _m_lRewardState.AddRange(_rewardState);
            }
            _m_vLoginDays = _loginDays;
            // The item count is set before the forced refresh, so the refresh visits exactly one
            // item per state.
            setItemCount(_m_lRewardState.Count);
            forceRefreshAllItem();
        }
    }

    /// <summary>
    /// 七日签到的一天：第几天、没到这天时锁住、到了没领时显示领取按钮、领过后显示已领取
    /// </summary>
    public class GuiWndDailyCheckinGridItem : _ATALUGUIBasicGridItemWnd<GuiMonoDailyCheckinGridItem>
    {
        private int _m_vDay;

        public GuiWndDailyCheckinGridItem(GuiMonoDailyCheckinGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.getBtn, OnClickGet);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// _state 不为 0 时这天的奖励已领取；_day 大于已登录天数时还没到这天
        /// </summary>
        public void RefreshItem(int _day, int _state, int _loginDays)
        {
            _m_vDay = _day;
            // Example with 3 login days: day 2 with state 0 shows the claim button, day 2 with
            // state 1 shows the claimed mark, and day 5 shows only the lock.
            bool _t_got = _state != 0;
            bool _t_reached = _day <= _loginDays;

            ALUGUICommon.setLabelTxt(wnd.dayTxt, _day);
            ALUGUICommon.setGameObjEnable(wnd.lockGo, !_t_reached);
            ALUGUICommon.setGameObjEnable(wnd.getBtn, _t_reached && !_t_got);
            ALUGUICommon.setGameObjEnable(wnd.unlockGo, _t_reached && _t_got);
        }

        private void OnClickGet(GameObject _go)
        {
            // Sends the day stored by the last RefreshItem. Nothing here redraws the item after
            // sending.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_028_013_ActicityDayLoginReward.make_028_013_ActicityDayLoginReward(_m_vDay));
        }
    }
}
