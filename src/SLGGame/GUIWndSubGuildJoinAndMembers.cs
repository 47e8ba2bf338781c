/*
 * Four guild sub-windows share this namespace: a pending-invitation list, a guild search and join
 * list, a sortable member roster, and a popup with actions for one player. Each window builds its
 * child grid and button handlers in _onWndInitDone. It fills the grid from lists held by the
 * GuildMgr singleton when shown, and it listens for SlgMsgSend messages only between _onShowWnd
 * and _onHideWnd. Every lifecycle override and handler first reads a static XLua DelegateBridge
 * field. When that field is non-null, the bridge call replaces the whole C# body.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.Events;
    using XLua;

    /// <summary>
    /// Shows the guild invitations held by GuildMgr. When there are none, a placeholder object is
    /// shown instead.
    /// </summary>
    public class GUIWndSubGuildInvitation : _ATALBasicUISubWnd<GUIMonoSubGuildInvitation>
    {
        /// <summary>
        /// Created only in _onWndInitDone, and only when the mono holds a grid, so every use checks
        /// it for null.
        /// </summary>
        private GUIWndGuildInviteGrid wndInviteGrid;
        /// <summary>
        /// These bridge fields, like those in the other classes below, are checked at the top of
        /// the matching method. A non-null bridge runs instead of the method's own code.
        /// </summary>
        private static DelegateBridge __Hotfix0__onReset;
        private static DelegateBridge __Hotfix0__onShowWnd;
        private static DelegateBridge __Hotfix0__onHideWnd;
        private static DelegateBridge __Hotfix0__onDiscard;
        private static DelegateBridge __Hotfix0__onWndInitDone;
        private static DelegateBridge _c__Hotfix0_ctor;

        /// <summary>
        /// No field is set before the bridge check, so a constructor bridge sees only what the base
        /// constructor set up.
        /// </summary>
        public GUIWndSubGuildInvitation(GUIMonoSubGuildInvitation _wnd) : base(_wnd)
        {
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        /// <summary>
        /// Reloads the invitation grid from the manager's list each time the window opens, so a
        /// reopened window shows the latest list. The placeholder line runs even when the grid is
        /// null. It shows goNoInvite only when the list has zero entries.
        /// </summary>
        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                if (this.wndInviteGrid != null)
                {
                    this.wndInviteGrid.SetItemList(Singleton<GuildMgr>.instance.guildInvitList);
                    this.wndInviteGrid.showWnd();
                }
                ALUGUICommon.setGameObjEnable(base.wnd.goNoInvite, Singleton<GuildMgr>.instance.guildInvitList.Count == 0);
            }
        }

        /// <summary>
        /// Wraps the mono's grid in its controller once the view exists. If monoInviteGrid is null,
        /// no grid is made and the show code skips it.
        /// </summary>
        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else if (null != base.wnd.monoInviteGrid)
            {
                this.wndInviteGrid = new GUIWndGuildInviteGrid(base.wnd.monoInviteGrid);
            }
        }
    }

    /// <summary>
    /// Searches for guilds by name and language and shows the results in a grid that can be
    /// replaced or appended to, depending on the GUILD_UPDATE_JOIN payload.
    /// </summary>
    public class GUIWndSubGuildJoin : _ATALBasicUISubWnd<GUIMonoSubGuildJoin>
    {
        private GUIWndGuildJoinGrid wndJoinGrid;
        /// <summary>
        /// The language key picked through the language-selection window. An empty string means
        /// none was picked, and InputSearchLang then falls back to a fixed key.
        /// </summary>
        private string guildLangKey;
        private static DelegateBridge __Hotfix0__onReset;
        private static DelegateBridge __Hotfix0_UpdateItemList;
        private static DelegateBridge __Hotfix0__onHideWnd;
        private static DelegateBridge __Hotfix0__onUpdateGuildLang;
        private static DelegateBridge __Hotfix0__onShowWnd;
        private static DelegateBridge __Hotfix0_OnClickLang;
        private static DelegateBridge __Hotfix0__onDiscard;
        private static DelegateBridge __Hotfix0_OpenWnd;
        private static DelegateBridge __Hotfix0_OnClickSearch;
        private static DelegateBridge __Hotfix0__onUpdateJoin;
        private static DelegateBridge __Hotfix0__onWndInitDone;
        private static DelegateBridge __Hotfix0_RereshItemList;
        private static DelegateBridge _c__Hotfix0_ctor;

        public GUIWndSubGuildJoin(GUIMonoSubGuildJoin _wnd) : base(_wnd)
        {
            // Set before the bridge check, so the key is never null, even when a bridge replaces
            // the constructor body.
            this.guildLangKey = string.Empty;
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        /// <summary>
        /// Lets the grid release its own resources when this sub-window is discarded.
        /// </summary>
        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.discard();
            }
        }

        /// <summary>
        /// Removes the two handlers added in _onShowWnd. A hidden window then ignores join-list and
        /// language updates, and repeated show/hide cycles do not stack handlers.
        /// </summary>
        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, new MsgCallBack(this._onUpdateJoin));
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, new MsgCallBack(this._onUpdateGuildLang));
            }
        }

        /// <summary>
        /// Resets only the grid. guildLangKey is kept, so a reset does not clear the chosen search
        /// language.
        /// </summary>
        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.resetWnd();
            }
        }

        /// <summary>
        /// The grid is shown before the handlers are registered. Messages sent while the window is
        /// hidden are not seen.
        /// </summary>
        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                if (this.wndJoinGrid != null)
                {
                    this.wndJoinGrid.showWnd();
                }
                SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_JOIN, new MsgCallBack(this._onUpdateJoin));
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, new MsgCallBack(this._onUpdateGuildLang));
            }
        }

        /// <summary>
        /// The button handlers are wired only when the mono view exists. They are wired even when
        /// monoJoinGrid is null, so searching still sends requests without a grid to show them.
        /// </summary>
        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else if (null != base.wnd)
            {
                if (null != base.wnd.monoJoinGrid)
                {
                    this.wndJoinGrid = new GUIWndGuildJoinGrid(base.wnd.monoJoinGrid);
                }
                ALUGUICommon.combineBtnClick(base.wnd.btnSearch, new Action<GameObject>(this.OnClickSearch));
                ALUGUICommon.combineBtnClick(base.wnd.btnInputLang, new Action<GameObject>(this.OnClickLang));
            }
        }

        /// <summary>
        /// The payload must be a string language key, because a cast to another type throws. The
        /// key is stored for later searches, and the label shows the localized text looked up for
        /// that key.
        /// </summary>
        private void _onUpdateGuildLang(object _objs)
        {
            DelegateBridge bridge = __Hotfix0__onUpdateGuildLang;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _objs);
            }
            else
            {
                this.guildLangKey = (string) _objs;
                ALUGUICommon.setLabelTxt(base.wnd.inputLang, SLGLanguageSqlite.instance.GetLanguage(this.guildLangKey));
            }
        }

        /// <summary>
        /// The payload is an SlgMsgBool. True sends the list to the grid's append path, and false
        /// replaces the grid contents. In both cases the grid reads the manager's whole
        /// guildJoinList, not just the new entries.
        /// </summary>
        private void _onUpdateJoin(object _objs)
        {
            DelegateBridge bridge = __Hotfix0__onUpdateJoin;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _objs);
            }
            else
            {
                // A cast to SlgMsgBool, so any other payload type throws here.
                bool append = ((SlgMsgBool) _objs).value;
                if (append)
                {
                    this.UpdateItemList(Singleton<GuildMgr>.instance.guildJoinList);
                }
                else
                {
                    this.RereshItemList(Singleton<GuildMgr>.instance.guildJoinList);
                }
            }
        }

        /// <summary>
        /// Opens the language-selection window. The chosen key comes back only through the
        /// UPDATE_CREATE_GUILD_LANG message handled in _onUpdateGuildLang.
        /// </summary>
        private void OnClickLang(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickLang;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>.instance.showWnd(null);
            }
        }

        /// <summary>
        /// Sends a guild-list request built from the current name text and language key. The grid
        /// does not change here. It changes only when _onUpdateJoin runs.
        /// </summary>
        private void OnClickSearch(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickSearch;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, this.InputSearchName, this.InputSearchLang, false);
            }
        }

        /// <summary>
        /// The public entry point. It sends the list request first and then calls showWnd, which is
        /// what registers the GUILD_UPDATE_JOIN handler.
        /// </summary>
        public void OpenWnd()
        {
            DelegateBridge bridge = __Hotfix0_OpenWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_002_GuildList(0, this.InputSearchName, this.InputSearchLang, false);
                this.showWnd();
            }
        }

        /// <summary>
        /// The replace path: the grid's items become exactly the given list.
        /// </summary>
        private void RereshItemList(List<GuildApplyInfo> _list)
        {
            DelegateBridge bridge = __Hotfix0_RereshItemList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _list);
            }
            else if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.setItemsList(_list);
            }
        }

        /// <summary>
        /// The append path: the list goes to the grid's append call rather than replacing its
        /// items.
        /// </summary>
        private void UpdateItemList(List<GuildApplyInfo> _list)
        {
            DelegateBridge bridge = __Hotfix0_UpdateItemList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _list);
            }
            else if (this.wndJoinGrid != null)
            {
                this.wndJoinGrid.setAppendItemList(_list);
            }
        }

        /// <summary>
        /// Example: before any language message arrives, guildLangKey is empty and this returns
        /// "GuildLanguage_0". After a message stores some key K, this returns K until another
        /// message changes it.
        /// </summary>
        public string InputSearchLang
        {
            get
            {
                return ((this.guildLangKey != string.Empty) ? this.guildLangKey : "GuildLanguage_0");
            }
        }

        /// <summary>
        /// Reads the input field live, so a search uses whatever text is typed at the moment of the
        /// click.
        /// </summary>
        public string InputSearchName
        {
            get
            {
                return base.wnd.inputName.text;
            }
        }
    }

    /// <summary>
    /// Shows the guild's members in a grid that is sorted by the selected column tab. Two toggles
    /// switch between a basic-info layout and a more-info layout.
    /// </summary>
    public class GUIWndSubGuildMember : _ATALBasicUISubWnd<GUIMonoSubGuildMember>
    {
        private GUIWndGuildInternalMemberGrid wndMemberGrid;
        /// <summary>
        /// Maps each tab's sort type, as an int, to its tab controller. It is filled once in
        /// _onWndInitDone. When two tabs share a type, the first one wins.
        /// </summary>
        private Dictionary<int, GUIWndSubMemberSortTab> _m_lTabDic;
        /// <summary>
        /// The tab whose column drives SortList. The comparator reads it, so it must be set before
        /// any sort.
        /// </summary>
        private GUIWndSubMemberSortTab curSelectTab;
        /// <summary>
        /// Tracks which toggle page is active. The toggle handlers use it to ignore events that
        /// would not change the page.
        /// </summary>
        private bool isCurTogBasic;
        /// <summary>
        /// A reused buffer that is cleared and refilled from the given dictionary on every
        /// SetItemList. Sorting and the grid both use it.
        /// </summary>
        private List<GuildMemberInfo> guildMemberInfoList;
        private static DelegateBridge _c__Hotfix0_ctor;
        private static DelegateBridge __Hotfix0__onReset;
        private static DelegateBridge __Hotfix0__onShowWnd;
        private static DelegateBridge __Hotfix0__onHideWnd;
        private static DelegateBridge __Hotfix0__onDiscard;
        private static DelegateBridge __Hotfix0__onWndInitDone;
        private static DelegateBridge __Hotfix0_SortList;
        private static DelegateBridge __Hotfix0_OnClickTab;
        private static DelegateBridge __Hotfix0_OnTogMoreInfo;
        private static DelegateBridge __Hotfix0_OnTogBasicInfo;
        private static DelegateBridge __Hotfix0_SetItemList;
        private static DelegateBridge __Hotfix0_SetMemberNum;
        private static DelegateBridge __Hotfix0__onUpdateListInfo;

        public GUIWndSubGuildMember(GUIMonoSubGuildMember _wnd) : base(_wnd)
        {
            // The defaults are set before the bridge check, so the basic page counts as active and
            // the buffer exists even when a bridge replaces the body.
            this.isCurTogBasic = true;
            this.guildMemberInfoList = new List<GuildMemberInfo>();
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        /// <summary>
        /// Undoes each subscription made in _onShowWnd: the manager's member-info callback and both
        /// message handlers.
        /// </summary>
        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                Singleton<GuildMgr>.instance.GetGuildMemberInfoCB -= new Action<Dictionary<long, GuildMemberInfo>>(this.SetItemList);
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, new MsgCallBack(this._onUpdateListInfo));
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, new MsgCallBack(this._onUpdateListInfo));
            }
        }

        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        /// <summary>
        /// Each open resets the view to the basic page and the tab with key 0, then asks the
        /// manager for fresh member data.
        /// </summary>
        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                int guildJobTab = 0;
                if (this.wndMemberGrid != null)
                {
                    this.wndMemberGrid.showWnd();
                }
                // isOn is set before this call adds its listeners, so OnTogBasicInfo is not
                // reached from this assignment by way of these two AddListener calls.
                base.wnd.togBasicInfo.isOn = true;
                base.wnd.togBasicInfo.onValueChanged.AddListener(new UnityAction<bool>(this.OnTogBasicInfo));
                base.wnd.togMoreInfo.onValueChanged.AddListener(new UnityAction<bool>(this.OnTogMoreInfo));
                // Clearing the old tab makes OnClickTab take its no-current-tab branch. It then
                // selects tab 0 cleanly instead of flipping the sort arrow of a tab that stayed
                // selected.
                if (this.curSelectTab != null)
                {
                    this.curSelectTab.SetSelected(false);
                    this.curSelectTab = null;
                }
                // When no tab was registered with key 0, no tab is selected here.
                if (this._m_lTabDic.ContainsKey(guildJobTab))
                {
                    this.OnClickTab(this._m_lTabDic[guildJobTab]);
                }
                // The subscription is made before the request is sent, so SetItemList is already
                // attached when the manager raises GetGuildMemberInfoCB with the results.
                Singleton<GuildMgr>.instance.GetGuildMemberInfoCB += new Action<Dictionary<long, GuildMemberInfo>>(this.SetItemList);
                Singleton<GuildMgr>.instance.Send_GCWriter_010_010_GuildMemberInfoList();
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, new MsgCallBack(this._onUpdateListInfo));
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, new MsgCallBack(this._onUpdateListInfo));
            }
        }

        /// <summary>
        /// Builds the grid controller and one tab controller per tab mono. Each tab's click goes to
        /// OnClickTab.
        /// </summary>
        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else if (null != base.wnd)
            {
                if (null != base.wnd.monoMemberGrid)
                {
                    this.wndMemberGrid = new GUIWndGuildInternalMemberGrid(base.wnd.monoMemberGrid);
                }
                if (base.wnd.monoTabList != null)
                {
                    this._m_lTabDic = new Dictionary<int, GUIWndSubMemberSortTab>();
                    for (int i = 0; i < base.wnd.monoTabList.Count; i++)
                    {
                        GUIWndSubMemberSortTab tab = new GUIWndSubMemberSortTab(base.wnd.monoTabList[i]) {
                            clickSelectDelegate = new Action<GUIWndSubMemberSortTab>(this.OnClickTab)
                        };
                        // A tab whose type is already in the dictionary is still created but not
                        // stored, so clicks on it still reach OnClickTab, while the toggle and
                        // show code only find the first tab of each type.
                        if (!this._m_lTabDic.ContainsKey((int) tab.tabType))
                        {
                            this._m_lTabDic.Add((int) tab.tabType, tab);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the sort column and re-sorts. Clicking the tab that is already selected calls
        /// SetUpDownArrow on it. Any other tab becomes the selected tab. Either way the list is
        /// rebuilt from the manager's memberList, so the new order shows at once.
        /// </summary>
        private void OnClickTab(GUIWndSubMemberSortTab _tab)
        {
            DelegateBridge bridge = __Hotfix0_OnClickTab;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _tab);
            }
            else if (_tab != null)
            {
                if (this.curSelectTab != null)
                {
                    // Tabs are compared by tabType, not by reference, so a different controller
                    // with the same type counts as the same tab.
                    if (this.curSelectTab.tabType == _tab.tabType)
                    {
                        this.curSelectTab.SetUpDownArrow();
                    }
                    else
                    {
                        this.curSelectTab.SetSelected(false);
                        this.curSelectTab = _tab;
                        this.curSelectTab.SetSelected(true);
                    }
                }
                else
                {
                    this.curSelectTab = _tab;
                    this.curSelectTab.SetSelected(true);
                }
                this.SetItemList(Singleton<GuildMgr>.instance.memberList);
            }
        }

        /// <summary>
        /// The outer test lets through a false value, or a true value while the more-info page is
        /// active. Because the inner test needs true, the only change of state is a switch from the
        /// more-info page to the basic page. That switch sets the panel visibility from both
        /// toggles and selects tab 0.
        /// </summary>
        private void OnTogBasicInfo(bool _vlaue)
        {
            DelegateBridge bridge = __Hotfix0_OnTogBasicInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp410(this, _vlaue);
            }
            else if (!this.isCurTogBasic || !_vlaue)
            {
                if (_vlaue)
                {
                    this.isCurTogBasic = true;
                    ALUGUICommon.setGameObjEnable(base.wnd.goBasicInfo, base.wnd.togBasicInfo.isOn);
                    ALUGUICommon.setGameObjEnable(base.wnd.goMoreInfo, base.wnd.togMoreInfo.isOn);
                    int guildJobTab = 0;
                    if (this._m_lTabDic.ContainsKey(guildJobTab))
                    {
                        this.OnClickTab(this._m_lTabDic[guildJobTab]);
                    }
                }
            }
        }

        /// <summary>
        /// The mirror of OnTogBasicInfo. It acts only on a true value while the basic page is
        /// active. It then shows the more-info panel and selects the tab stored under key 5.
        /// </summary>
        private void OnTogMoreInfo(bool _vlaue)
        {
            DelegateBridge bridge = __Hotfix0_OnTogMoreInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp410(this, _vlaue);
            }
            else if (this.isCurTogBasic || !_vlaue)
            {
                if (_vlaue)
                {
                    this.isCurTogBasic = false;
                    ALUGUICommon.setGameObjEnable(base.wnd.goBasicInfo, base.wnd.togBasicInfo.isOn);
                    ALUGUICommon.setGameObjEnable(base.wnd.goMoreInfo, base.wnd.togMoreInfo.isOn);
                    int playerLevelTab = 5;
                    if (this._m_lTabDic.ContainsKey(playerLevelTab))
                    {
                        this.OnClickTab(this._m_lTabDic[playerLevelTab]);
                    }
                }
            }
        }

        /// <summary>
        /// Used both as the GetGuildMemberInfoCB handler and internally with the manager's
        /// memberList. The dictionary's values are copied, sorted by the current tab, and passed to
        /// the grid with the basic-toggle state so the grid can pick its layout.
        /// </summary>
        public void SetItemList(Dictionary<long, GuildMemberInfo> _itemInfoList)
        {
            DelegateBridge bridge = __Hotfix0_SetItemList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _itemInfoList);
            }
            else
            {
                this.guildMemberInfoList.Clear();
                this.guildMemberInfoList.AddRange(_itemInfoList.Values);
                this.SortList();
                if (this.wndMemberGrid != null)
                {
                    this.wndMemberGrid.SetItemList(this.guildMemberInfoList, base.wnd.togBasicInfo.isOn);
                }
                // The member count shown here comes from the manager's memberList, not from the
                // dictionary passed in.
                this.SetMemberNum();
            }
        }

        /// <summary>
        /// The payload is ignored, and both the member-list message and the job-change message
        /// rebuild from the manager's memberList.
        /// </summary>
        private void _onUpdateListInfo(object _objs)
        {
            DelegateBridge bridge = __Hotfix0__onUpdateListInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _objs);
            }
            else
            {
                this.SetItemList(Singleton<GuildMgr>.instance.memberList);
            }
        }

        /// <summary>
        /// Writes "count / cap", where the cap is the Member field of the guild-level row for the
        /// guild's current level. Example: 23 members at a level whose row has Member 30 shows "23
        /// / 30".
        /// </summary>
        private void SetMemberNum()
        {
            DelegateBridge bridge = __Hotfix0_SetMemberNum;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                RefData.GuildLevel level = RefData.GuildLevelTable.GuildLevelsByKey(Singleton<GuildMgr>.instance.guildInfo.guildLevel);
                ALUGUICommon.setLabelTxt(base.wnd.txtMemberNum, StringUtil.StringBuild(new object[] { Singleton<GuildMgr>.instance.memberList.Count, " / ", level.Member }));
            }
        }

        /// <summary>
        /// Sorts the buffer in place by the current tab's column. Most columns compare y against x,
        /// which puts larger values first. Example: castle levels 10 and 7 give 7.CompareTo(10) =
        /// -1, so the level-10 member comes first.
        /// </summary>
        private void SortList()
        {
            DelegateBridge bridge = __Hotfix0_SortList;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                this.guildMemberInfoList.Sort((x, y) => {
                    int order;
                    switch (this.curSelectTab.tabType)
                    {
                        case GuildMemberSortType.GuildJob:
                            // Job is the only column sorted low to high, putting smaller
                            // GuildJob values first. OpenViewInfo uses the same ordering: the
                            // viewer needs the smaller value to act on a member.
                            order = x.guildJob.CompareTo(y.guildJob);
                            break;

                        case GuildMemberSortType.CastleLevel:
                            order = y.castleLevel.CompareTo(x.castleLevel);
                            break;

                        case GuildMemberSortType.HistroyContribution:
                            order = y.donate.CompareTo(x.donate);
                            break;

                        case GuildMemberSortType.TodayContribution:
                            order = y.todayDonate.CompareTo(x.todayDonate);
                            break;

                        case GuildMemberSortType.RecentlyLogin:
                        {
                            // A lastOnlineTime of 0 maps to -1 and any other value maps to 1, so
                            // members with 0 sort before all others. Among the rest, the larger
                            // time comes first. Example: 0, 500 and 900 sort as 0, 900, 500.
                            int xOrder = (x.lastOnlineTime == 0) ? -1 : 1;
                            int yOrder = (y.lastOnlineTime == 0) ? -1 : 1;
                            order = xOrder.CompareTo(yOrder);
                            if (order == 0)
                            {
                                order = y.lastOnlineTime.CompareTo(x.lastOnlineTime);
                            }
                            break;
                        }
                        case GuildMemberSortType.PlayerLevel:
                            order = y.level.CompareTo(x.level);
                            break;

                        case GuildMemberSortType.MilitaryRank:
                            order = y.militaryRank.CompareTo(x.militaryRank);
                            break;

                        case GuildMemberSortType.Merit:
                            order = y.merit.CompareTo(x.merit);
                            break;

                        case GuildMemberSortType.Strength:
                            order = y.force.CompareTo(x.force);
                            break;

                        case GuildMemberSortType.PeakForce:
                            order = y.peakForce.CompareTo(x.peakForce);
                            break;

                        // An unknown tab type gives 0, so only the force tie-break below decides
                        // the order.
                        default:
                            order = 0;
                            break;
                    }
                    // Ties on the chosen column fall back to force, larger first, so equal rows
                    // still get a stable order.
                    if (order == 0)
                    {
                        order = y.force.CompareTo(x.force);
                    }
                    // isUpArrow negates the whole result, including the force tie-break. Example:
                    // the castle-level order 10, 7 becomes 7, 10.
                    return (this.curSelectTab.isUpArrow ? -order : order);
                });
            }
        }
    }

    /// <summary>
    /// A popup for one player, opened through either OpenViewInfo overload. It offers viewing the
    /// player's city, sending mail, changing job and kicking. When basicInfo is set, its uid and
    /// name are used in place of memberInfo's.
    /// </summary>
    public class GUIWndSubGuildViewInfo : _ATALBasicUISubWnd<GUIMonoSubGuildViewInfo>
    {
        /// <summary>
        /// Set by the GuildMemberBasicInfo overload. Hiding and discarding clear it.
        /// </summary>
        private GuildMemberBasicInfo basicInfo;
        /// <summary>
        /// Set by the GuildMemberInfo overload, and also cleared on hide and discard. The
        /// job-change and kick actions read only this field.
        /// </summary>
        private GuildMemberInfo memberInfo;
        private static DelegateBridge __Hotfix0_OpenViewInfo;
        private static DelegateBridge __Hotfix1_OpenViewInfo;
        private static DelegateBridge __Hotfix0__onReset;
        private static DelegateBridge __Hotfix0__onShowWnd;
        private static DelegateBridge __Hotfix0__onHideWnd;
        private static DelegateBridge __Hotfix0_OnClickClose;
        private static DelegateBridge __Hotfix0_OnClickKickoutGuild;
        private static DelegateBridge __Hotfix0_OnClickJobChange;
        private static DelegateBridge __Hotfix0_OnClickSendMail;
        private static DelegateBridge __Hotfix0__onDiscard;
        private static DelegateBridge __Hotfix0_OnClickViewInfo;
        private static DelegateBridge __Hotfix0__onWndInitDone;
        private static DelegateBridge _c__Hotfix0_ctor;

        public GUIWndSubGuildViewInfo(GUIMonoSubGuildViewInfo _wnd) : base(_wnd)
        {
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                this.basicInfo = null;
                this.memberInfo = null;
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                this.basicInfo = null;
                this.memberInfo = null;
            }
        }

        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        /// <summary>
        /// Wires the five buttons once. Mail and view-info are passed to setGameObjEnable here,
        /// while the OpenViewInfo overloads decide the rank-gated buttons each time the popup
        /// opens.
        /// </summary>
        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                ALUGUICommon.combineBtnClick(base.wnd.btnClose, new Action<GameObject>(this.OnClickClose));
                ALUGUICommon.combineBtnClick(base.wnd.btnViewInfo, new Action<GameObject>(this.OnClickViewInfo));
                ALUGUICommon.combineBtnClick(base.wnd.btnSendMail, new Action<GameObject>(this.OnClickSendMail));
                ALUGUICommon.combineBtnClick(base.wnd.btnJobChange, new Action<GameObject>(this.OnClickJobChange));
                ALUGUICommon.combineBtnClick(base.wnd.btnKickoutGuild, new Action<GameObject>(this.OnClickKickoutGuild));
                ALUGUICommon.setGameObjEnable(base.wnd.btnSendMail);
                ALUGUICommon.setGameObjEnable(base.wnd.btnViewInfo);
            }
        }

        /// <summary>
        /// Hides the sub-window held by the GUIWndGuild singleton instead of calling this.hideWnd
        /// directly.
        /// </summary>
        public void OnClickClose(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickClose;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubViewInfo.hideWnd();
            }
        }

        /// <summary>
        /// memberInfo is passed before hideWnd runs, because hiding sets it to null.
        /// </summary>
        public void OnClickJobChange(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickJobChange;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>.instance.OpenGuildJobSet(this.memberInfo);
                this.hideWnd();
            }
        }

        /// <summary>
        /// Nothing is sent until the user confirms. The confirm text is the localized
        /// "GuildKickOutConfirm" string formatted with the member's name. The confirm callback
        /// sends the kick request for the member's uid and then hides this window.
        /// </summary>
        public void OnClickKickoutGuild(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickKickoutGuild;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildKickOutConfirm"), this.memberInfo.name), delegate {
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_032_GuildPresidentKick(this.memberInfo.uid);
                    this.hideWnd();
                }, null, true);
            }
        }

        /// <summary>
        /// The name and uid are read before hideWnd clears both fields. basicInfo is used when it
        /// is set, and memberInfo otherwise.
        /// </summary>
        public void OnClickSendMail(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickSendMail;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow((this.basicInfo == null) ? this.memberInfo.name : this.basicInfo.name, (this.basicInfo == null) ? this.memberInfo.uid : this.basicInfo.uid, 0);
                this.hideWnd();
            }
        }

        /// <summary>
        /// Builds the player record for the city view. The guild id, name and code come from the
        /// viewer's own guild only on the memberInfo path. The basicInfo path sends 0 and empty
        /// strings. Once the other player's data is applied, the callback reopens the guild window
        /// through OpenWndWithLast. The request to view that player's city is sent last, by uid.
        /// </summary>
        public void OnClickViewInfo(GameObject _go)
        {
            DelegateBridge bridge = __Hotfix0_OnClickViewInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _go);
            }
            else
            {
                PlayerBaseInfo info = new PlayerBaseInfo {
                    uid = (this.basicInfo == null) ? this.memberInfo.uid : this.basicInfo.uid,
                    name = (this.basicInfo == null) ? this.memberInfo.name : this.basicInfo.name,
                    guildId = (this.basicInfo == null) ? Singleton<GuildMgr>.instance.guildInfo.guildSid : 0L,
                    guildName = (this.basicInfo == null) ? Singleton<GuildMgr>.instance.guildInfo.guildName : string.Empty,
                    guildCode = (this.basicInfo == null) ? Singleton<GuildMgr>.instance.guildInfo.guildCode : string.Empty
                };
                Singleton<OtherPlayerCityBuildingMgr>.instance.SetOtherPlayerInfo(info, delegate {
                    SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenWndWithLast();
                });
                WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_009_LookOverOtherCity(info.uid));
            }
        }

        /// <summary>
        /// This path always disables the assist-defense, job-change and kick buttons before
        /// showing, so only mail and view-info remain.
        /// </summary>
        public void OpenViewInfo(GuildMemberBasicInfo _info)
        {
            DelegateBridge bridge = __Hotfix0_OpenViewInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _info);
            }
            else
            {
                this.basicInfo = _info;
                ALUGUICommon.setGameObjDisable(base.wnd.btnAssistDefense);
                ALUGUICommon.setGameObjDisable(base.wnd.btnJobChange);
                ALUGUICommon.setGameObjDisable(base.wnd.btnKickoutGuild);
                this.showWnd();
            }
        }

        /// <summary>
        /// Job change is enabled only when the viewer's guildJob is lower than the target's and at
        /// most President. Kick needs a lower value and at most VicePresident. Example: a viewer
        /// whose job equals the target's fails the first test, so both buttons are hidden.
        /// btnAssistDefense is not changed on this path, and a basicInfo left from an earlier
        /// opening would still be preferred by the mail and view actions.
        /// </summary>
        public void OpenViewInfo(GuildMemberInfo _info)
        {
            DelegateBridge bridge = __Hotfix1_OpenViewInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _info);
            }
            else
            {
                this.memberInfo = _info;
                ALUGUICommon.setGameObjEnable(base.wnd.btnJobChange, (Singleton<GuildMgr>.instance.memberInfo.guildJob < _info.guildJob) && (Singleton<GuildMgr>.instance.memberInfo.guildJob <= GuildJob.President));
                ALUGUICommon.setGameObjEnable(base.wnd.btnKickoutGuild, (Singleton<GuildMgr>.instance.memberInfo.guildJob < _info.guildJob) && (Singleton<GuildMgr>.instance.memberInfo.guildJob <= GuildJob.VicePresident));
                this.showWnd();
            }
        }
    }
}
