/*
 * Drives a picker window for choosing which player receives the currently selected kingdom title.
 * The window has two modes that share one grid. In guild mode it lists members of the local
 * server, drops anyone who already holds a title, and sorts them. In search mode it shows a search
 * panel and an empty grid, which fills when the player-search result message arrives. OpenWindow
 * sets the mode flag before showing the window. Server messages are subscribed in _onShowWnd and
 * unsubscribed in _onHideWnd, so the handlers only react while the window is visible.
 */
using GarvaFen;
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndKingdomPersonalTitleSelect : SLGBasicUIWnd<GUIWndKingdomPersonalTitleSelect, GUIMonoKingdomPersonalTitleSelect>
    {
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoKingdomPersonalTitleSelect.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoKingdomPersonalTitleSelect.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Picks the starting mode for _onShowWnd: true opens guild mode and false opens search
        /// mode. _onWndInitDone sets it to true, so a plain showWnd without OpenWindow starts in
        /// guild mode.
        /// </summary>
        private bool _m_vIsBuff;
        private GUIWndKingdomPersonalTitleSelectGrid _m_wGUIWndKingdomPersonalTitleSelectGrid;

        public GUIWndKingdomPersonalTitleSelect()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            // The grid is only created when its mono exists, and every later refresh checks it for
            // null, so without it all list updates do nothing.
            if (null != wnd.KingdomPersonalTitleSelectGridMono)
            {
                _m_wGUIWndKingdomPersonalTitleSelectGrid = new GUIWndKingdomPersonalTitleSelectGrid(wnd.KingdomPersonalTitleSelectGridMono);
                _m_wGUIWndKingdomPersonalTitleSelectGrid.showWnd();
            }

            _m_vIsBuff = true;

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSearch, OnClickSearch);

            if (null != wnd.togSearchGuildMember)
            {
                wnd.togSearchGuildMember.onValueChanged.AddListener(OnTogSearchGuildMember);
            }

            if (null != wnd.togSearchOther)
            {
                wnd.togSearchOther.onValueChanged.AddListener(OnTogSearchOther);
            }
        }

        protected override void _onShowWnd()
        {
            // The flag is inverted because the argument means "search mode". For example,
            // _m_vIsBuff true gives RefreshSearchOther(false), which loads the guild member list.
            RefreshSearchOther(!_m_vIsBuff);

            ALUGUICommon.setLabelTxt(wnd.inputGuildName, string.Empty);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SEARCH_PLAYER, UpdateSearchList);
        }

        protected override void _onHideWnd()
        {
            // These must match the registrations in _onShowWnd exactly, otherwise the handlers
            // would keep firing after the window is hidden.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateKing);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SEARCH_PLAYER, UpdateSearchList);
        }

        protected override void _onReset()
        {
            if (null != _m_wGUIWndKingdomPersonalTitleSelectGrid)
            {
                _m_wGUIWndKingdomPersonalTitleSelectGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGUIWndKingdomPersonalTitleSelectGrid)
            {
                _m_wGUIWndKingdomPersonalTitleSelectGrid.discard();
                _m_wGUIWndKingdomPersonalTitleSelectGrid = null;
            }
        }

        void UpdateKing(object _obj)
        {
            // Runs when the server's king changes. If the local player is no longer king, it shows
            // a notice and opens the king window instead.
            if (!PlayerTitleMgr.instance.IsPlayerKing())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAKing"));
                GUIWndKing.instance.showWnd();
            }
        }

        void UpdateSearchList(object _obj)
        {
            // The message payload is expected to be a string localization key or null. Any other
            // type makes this cast throw.
            string warning = (string)_obj;
            if (!String.IsNullOrEmpty(warning))
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(warning));
            }
            // The grid is refreshed with the manager's current result even when a warning was
            // shown, so an empty or failed search still clears old rows.
            RefreshPlayerGrid(PlayerTitleMgr.instance.SelectPlayerList);
        }

        void OnClickClose(UnityEngine.GameObject _go)
        {
            hideWnd();
        }

        void OnClickSearch(UnityEngine.GameObject _go)
        {
            PlayerTitleMgr.instance.ReqPlayerList(wnd.inputGuildName.text);
        }

        void OnClickSearchGuildMember(UnityEngine.GameObject _go)
        {
            RefreshSearchOther(false);
        }

        void OnTogSearchGuildMember(Boolean _value)
        {
            if (_value)
            {
                RefreshSearchOther(false);
            }
        }

        void OnClickSearchOther(UnityEngine.GameObject _go)
        {
            RefreshSearchOther(true);
        }

        void OnTogSearchOther(Boolean _value)
        {
            if (_value)
            {
                RefreshSearchOther(true);
            }
        }

        void RefreshSearchOther(Boolean _other)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSearch, _other);
            if (_other)
            {
                RefreshPlayerGrid(null);
            }
            else
            {
                // Members who already hold a title are removed, so each player appears at most
                // once under any title.
                List<GuildMemberInfo> infoList = GuildMgr.instance.GetServerMember(CharacterMgr.instance.ServerId, false);
                infoList.RemoveAll((member) =>
                {
                    return PlayerTitleMgr.instance.GetPlayerTitle(member.uid) != -1;
                });
                // Sorts by guildJob ascending, then by donation descending. For example, (job 1,
                // 50), (job 2, 90), (job 1, 80) sorts to (1, 80), (1, 50), (2, 90).
                infoList.Sort((x, y) =>
                {
                    int order = x.guildJob.CompareTo(y.guildJob);
                    if (order == 0)
                    {
                        order = y.donate.CompareTo(x.donate);
                    }
                    return order;
                });
                RefreshMemberGrid(infoList);
            }
        }

        void RefreshMemberGrid(List<GuildMemberInfo> _list)
        {
            if (null != _m_wGUIWndKingdomPersonalTitleSelectGrid)
            {
                _m_wGUIWndKingdomPersonalTitleSelectGrid.RefreshGrid(_list);
            }
        }

        void RefreshPlayerGrid(List<PlayerBaseInfo> _list)
        {
            if (null != _m_wGUIWndKingdomPersonalTitleSelectGrid)
            {
                _m_wGUIWndKingdomPersonalTitleSelectGrid.RefreshGrid(_list);
            }
        }

        /// <summary>
        /// If the window is already visible, _onShowWnd is run again so the new mode takes effect
        /// without closing and reopening the window.
        /// </summary>
        public void OpenWindow(Boolean _isBuff)
        {
            _m_vIsBuff = _isBuff;
            if (IsShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
        }

        public void ReSearch()
        {
            // Sends the same request as the search button, using the current text in the guild
            // name input.
            PlayerTitleMgr.instance.ReqPlayerList(wnd.inputGuildName.text);
        }
    }
}
