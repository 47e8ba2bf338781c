/*
 * Shows one soldier kind a hero can take in the change-soldier view: its icon, a lock mark, an
 * owned mark when the player has some usable, and a select frame when it is the hero's current
 * soldier. InitInfo fills everything and calls SelectChg, which can be called again to move the
 * frame when the hero's soldier changes. Clicking sends UPDATE_TEAM_SOLIDERALLSELECTCHG with the
 * hero, the soldier and whether picking is allowed, and leaves the handling to the receiver.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 换兵界面里英雄可带的一种士兵：头像、是否拥有、是否锁定、是否为英雄当前带的兵
    /// 点击时发出 UPDATE_TEAM_SOLIDERALLSELECTCHG（英雄、士兵、能否选），由各英雄的换兵项处理
    /// </summary>
    public class GUIWndSoliderSelectItem : _ATALBasicUISubWnd<GUIMonoSoliderSelectItem>
    {
        private WCGGuiWndSprite _m_wIcon;
        private int _m_iHeroId;
        private int _m_iSoliderId;
        /// <summary>
        /// The caller's permission from InitInfo, which the click handler combines with the lock
        /// state.
        /// </summary>
        private bool _m_bCanSelect;

        public GUIWndSoliderSelectItem(GUIMonoSoliderSelectItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgSolider)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgSolider);
                // The click is bound only when the icon image exists, so an item without one never
                // sends the message.
                ALUGUICommon.combineBtnClick(wnd.imgSolider.gameObject, _onClick);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
        }

        /// <summary>
        /// 英雄 _heroId 当前带 _equipId，本项为士兵 _soliderId；_canSelect 为 false 时只显示不能选
        /// </summary>
        public void InitInfo(int _heroId, int _equipId, int _soliderId, bool _canSelect)
        {
            _m_iHeroId = _heroId;
            _m_iSoliderId = _soliderId;
            // Stored so _onClick can report which hero and soldier the item stands for.
            _m_bCanSelect = _canSelect;

            Actor _t_actor = ActorTable.ActorsByKey(_soliderId);
            if (null != _m_wIcon && _t_actor.Icon.HasValue)
                _m_wIcon.setTexture(_t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);

            bool _t_lock = TransitionUtil.SoliderIsLock(_soliderId);
            ALUGUICommon.setGameObjEnable(wnd.golock, _t_lock);
            if (null != wnd.imgOwn)
                ALUGUICommon.setGameObjEnable(wnd.imgOwn.gameObject, !_t_lock && Singleton<BattleTeamMgr>.instance.GetCanUseArmy(SoliderDocTable.SoliderDocsByKey(_soliderId)) > 0);
            // _equipId is the hero's current soldier, so the frame shows on this item only if it
            // matches _soliderId.
            SelectChg(_equipId);
        }

        /// <summary>
        /// 英雄现在带的士兵为 _soliderId：是本项时显示选择框
        /// </summary>
        public void SelectChg(int _soliderId)
        {
            if (null != wnd.imgSelect)
                ALUGUICommon.setGameObjEnable(wnd.imgSelect.gameObject, _soliderId == _m_iSoliderId);
        }

        private void _onClick(GameObject _go)
        {
            // The lock is read again at click time instead of being taken from InitInfo. A locked
            // soldier therefore reports false even if the caller allowed selecting.
            bool _t_canSelect = _m_bCanSelect && !TransitionUtil.SoliderIsLock(_m_iSoliderId);
            // The message is sent even when picking is not allowed, with canSelect false, so the
            // receiver decides how to respond.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SOLIDERALLSELECTCHG, new SlgMsgSoliderSelectChg(_m_iHeroId, _m_iSoliderId, _t_canSelect));
        }
    }
}
