/*
 * Shows the kingdom's king, or a vacancy, and the royal city's contention or truce state with a
 * live countdown, and opens the decree, personal title and guild title windows. On each show it
 * subscribes to king and city-state update messages, draws from the cached data in PlayerTitleMgr
 * and WorldMapCityMgr, then asks the server for fresh title and city info so the replies redraw
 * the window through those same messages. The per-second timer message is registered only while a
 * positive remaining time is counting down, and every subscription is removed on hide.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 国王界面：本王国的国王（没有时显示空缺）、王城的争夺/休战状态与剩余时间，
    /// 进入国政令、个人头衔与联盟头衔界面；打开时向服务器要头衔与王城的最新信息
    /// </summary>
    public class GUIWndKing : SLGBasicUIWnd<GUIWndKing, GUIMonoKing>
    {
        /// <summary>
        /// Wraps imgIcon for the king's portrait; it stays null when the prefab has no imgIcon, so
        /// every use checks it first.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;

        /// <summary>王城状态的剩余秒数，每秒减一</summary>
        private int _m_vRemainTime;

        public GUIWndKing() : base(GarvaFen.EALUIWndLayer.ADDITION) { }

        #region ALBasicHotFixWnd override

        protected override string _monoAssetPath
        {
            get { return GUIMonoKing.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoKing.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Runs once after the prefab loads; without a mono there are no buttons to bind.
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnPersonalTitle, OnClickPersonalTitle);
            ALUGUICommon.combineBtnClick(wnd.btnAnnounce, OnClickAnnounce);
            ALUGUICommon.combineBtnClick(wnd.btnGuildTitle, OnClickGuildTitle);
        }

        protected override void _onShowWnd()
        {
            // Handlers are registered before the two requests below go out, so their replies are
            // handled.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATETYPE, UpdateCityState);

            RefreshKing();
            RefreshCityState();

            // 头衔与王城状态都以服务器为准，回包经上面两个消息刷新界面
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_001_TitleInfo(Singleton<CharacterMgr>.instance.ServerId));
            Singleton<WorldMapCityMgr>.instance.ReqWorldCityCommonInfo();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATETYPE, UpdateCityState);
            // The countdown handler may or may not be registered at this point; removing it here
            // stops ticks against a hidden window.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
        }

        protected override void _onReset()
        {
            // Only the portrait texture is released; the wrapper is kept for the next show and
            // freed for good in _onDiscard.
            if (null != _m_wIcon)
            {
                _m_wIcon.discardShowTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
                _m_wIcon = null;
            }
        }

        #endregion

        #region Method

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickPersonalTitle(GameObject _go)
        {
            GUIWndKingdomPersonalTitle.instance.showWnd();
        }

        private void OnClickGuildTitle(GameObject _go)
        {
            GUIWndKingdomGuildTitle.instance.showWnd();
        }

        private void OnClickAnnounce(GameObject _go)
        {
            GUIWndKingdomAnnouncement.instance.showWnd();
        }

        private void UpdateKing(object _obj)
        {
            RefreshKing();
        }

        private void UpdateCityState(object _obj)
        {
            RefreshCityState();
        }

        /// <summary>
        /// 有国王时显示头像、名字与公会，没有时显示空缺节点
        /// </summary>
        private void RefreshKing()
        {
            PlayerBaseInfo _t_king = Singleton<PlayerTitleMgr>.instance.PlayerKing;
            // A null king means the throne is vacant: only the vacancy node is shown and nothing
            // else is touched.
            ALUGUICommon.setGameObjEnable(wnd.goPlayerInfo, null != _t_king);
            ALUGUICommon.setGameObjEnable(wnd.goNoking, null == _t_king);
            if (null == _t_king)
            {
                return;
            }

            if (null != _m_wIcon)
            {
                _m_wIcon.setTexture(_t_king.icon);
                _m_wIcon.showWnd();
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, _t_king.name);
            // guildId 0 means no guild, and the label then shows the language text under
            // MilitaryRankAmountNot instead of the guild code and name.
            ALUGUICommon.setLabelTxt(wnd.txtGuild, _t_king.guildId != 0
                ? TransitionUtil.GetNameWithGuildCode(_t_king.guildCode, _t_king.guildName)
                : SLGLanguageSqlite.instance.GetLanguage("MilitaryRankAmountNot"));
        }

        /// <summary>
        /// 王城处于争夺期或休战期，剩余时间为 0 时不显示倒计时
        /// </summary>
        private void RefreshCityState()
        {
            WorldMapCityMgr _t_mgr = Singleton<WorldMapCityMgr>.instance;
            ALUGUICommon.setLabelTxt(wnd.txtCityState, SLGLanguageSqlite.instance.GetLanguage(
                _t_mgr.battleType == WorldCityBattleType.Fight ? "ContentionPeriod" : "ArmisticePeriod"));

            // Unregistering first means repeated refreshes, one per city-state reply, never stack
            // a second per-second handler.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            _m_vRemainTime = _t_mgr.GetStateRemainTime();
            // At zero or below the countdown is hidden and no timer runs.
            ALUGUICommon.setGameObjEnable(wnd.goRemainTime, _m_vRemainTime > 0);
            if (_m_vRemainTime > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, TimeUtil.ConvertSecondsToStringRemain(_m_vRemainTime));
                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            }
        }

        /// <summary>
        /// 倒计时结束后重新要王城信息，回包刷新状态
        /// </summary>
        private void RefreshRemainTime(object _obj)
        {
            // Example: starting at 3, the ticks show 2 and then 1; the third tick reaches 0, stops
            // the timer, hides the countdown and asks the server for city info for the next
            // period.
            _m_vRemainTime--;
            if (_m_vRemainTime <= 0)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
                ALUGUICommon.setGameObjEnable(wnd.goRemainTime, false);
                Singleton<WorldMapCityMgr>.instance.ReqWorldCityCommonInfo();
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtRemainTime, TimeUtil.ConvertSecondsToStringRemain(_m_vRemainTime));
        }

        #endregion
    }
}
