using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One chapter star reward box: closed until its reward is received, the achieve mark while it
    /// waits to be claimed, and the stars it needs. A click goes to _m_dClickItemDelegate.
    /// </summary>
    public class GUIWndRewardBoxItem : _ATALBasicUISubWnd<GUIMonoRewardBoxItem>
    {
        public Action<GUIWndRewardBoxItem> _m_dClickItemDelegate;

        private RewardBox box;
        private int index;

        public GUIWndRewardBoxItem(GUIMonoRewardBoxItem _wnd, int _index) : base(_wnd)
        {
            index = _index;
        }

        /// <summary>The box last set; null before SetData.</summary>
        public RewardBox Box
        {
            get { return box; }
        }

        /// <summary>The box's position in the chapter's box row.</summary>
        public int Index
        {
            get { return index; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClick, OnClickBox);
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
            _m_dClickItemDelegate = null;
            box = null;
        }

        public void SetData(RewardBox _box)
        {
            box = _box;
            bool received = _box.state == RewardBoxState.UNLOCK;
            ALUGUICommon.setGameObjEnable(wnd.goUnopenBox, !received);
            ALUGUICommon.setGameObjEnable(wnd.goOpenedBox, received);
            ALUGUICommon.setGameObjEnable(wnd.goAchieve, _box.state == RewardBoxState.WAIT_CLAIM);
            ALUGUICommon.setLabelTxt(wnd.txtCondition, _box.condition);
        }

        private void OnClickBox(GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }
    }
}
