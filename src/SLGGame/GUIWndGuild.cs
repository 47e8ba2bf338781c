/*
 * Runs the guild window. Once the mono loads, it builds sub-panels for guild info, members, join
 * applications, viewed guild info and occupied cities. Four tab toggles route into OnClickTog,
 * which hides the four tab panels and shows the chosen one. The initView flag decides whether
 * opening the window forces the Info tab or keeps the last tab. While shown, the window listens
 * for guild messages to update red dots, react to the player's own job change, or close when the
 * player exits the guild. The red-dot count methods can also be called from outside.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// The generic base supplies the static instance used in _onExitGuild, along with showWnd,
    /// hideWnd and the wnd mono reference.
    /// </summary>
    public class GUIWndGuild:SLGBasicUIWnd<GUIWndGuild,GUIMonoGuild>
    {
        /// <summary>
        /// Each sub-panel stays null if its child mono is absent when _onWndInitDone runs.
        /// </summary>
        private GUIWndSubGuildInfo wndSubGuildInfo;
        private GUIWndSubGuildMember wndSubGuildMember;
        private GUIWndSubApplyGuildMember wndSubApplyMember;
        private GUIWndSubGuildViewInfo wndSubViewInfo;
        private GUIWndSubGuildCity wndSubGuildCity;//占领城池

        /// <summary>
        /// Holds the tab requested through OpenGuildWnd.
        /// </summary>
        private GuildTogType type;
        /// <summary>
        /// 是否初始化过
        /// </summary>
        private bool initView; 
        protected override string _monoAssetPath
        {
            get { return GUIMonoGuild.assetPath;}
        }
        protected override string _monoObjName
        {
            get { return GUIMonoGuild.objName;}
        }

        /// <summary>
        /// Assets for this window load through the game's resource module singleton.
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        public GUIWndGuild():base(EALUIWndLayer.NORMAL)
        {
            
        }

        public GUIWndSubGuildInfo WndSubGuildInfo
        {
            get { return wndSubGuildInfo; }
        }

        public GUIWndSubGuildViewInfo WndSubViewInfo
        {
            get { return wndSubViewInfo; }
        }

        /// <summary>
        /// These shortcuts reach into the city sub-panel's mono, so they need wndSubGuildCity to
        /// have been created in _onWndInitDone.
        /// </summary>
        public GameObject goUpgradeOrGiveUp
        {
            get { return this.wndSubGuildCity.wnd.goOperation; }
        }

        public GameObject goGiveUp
        {
            get { return this.wndSubGuildCity.wnd.btnGiveUp; }
        }

        public GameObject goCancelGiveUp
        {
            get { return this.wndSubGuildCity.wnd.btnCancelGiveUp; }
        }

        public GUIWndSubGuildCity WndSubGuildCity
        {
            get { return wndSubGuildCity; }
        }

        #region override

        protected override void _onWndInitDone()
        {
            // If the mono failed to load, this returns before anything is wired, and every
            // sub-panel stays null.
            if (null == this.wnd)
            {
                return;
            }

            if (null != this.wnd.monoGuildInfo)
            {
                this.wndSubGuildInfo = new GUIWndSubGuildInfo(this.wnd.monoGuildInfo);
            }
            if (null != this.wnd.monoGuildMember)
            {
                this.wndSubGuildMember = new GUIWndSubGuildMember(this.wnd.monoGuildMember);
            }

            if (null != this.wnd.monoApplyMember)
            {
                this.wndSubApplyMember = new GUIWndSubApplyGuildMember(this.wnd.monoApplyMember);

            }
            if (null != this.wnd.monoViewInfo)
            {
                this.wndSubViewInfo = new GUIWndSubGuildViewInfo(this.wnd.monoViewInfo);
            }

            if (null != this.wnd.monoGuildCity)
            {
                this.wndSubGuildCity = new GUIWndSubGuildCity(this.wnd.monoGuildCity);
            }
            ALUGUICommon.combineBtnClick(this.wnd.btnClose, this.OnClickClose);
            // The toggles report both on and off. Each handler acts only on true, so only the
            // newly selected tab triggers a switch.
            this.wnd.togInfo.onValueChanged.AddListener(this.OnClickGuildInfo);
            this.wnd.togMember.onValueChanged.AddListener(this.OnClickGuildMember);
            this.wnd.togCity.onValueChanged.AddListener(this.OnClickOccupyCity);
            this.wnd.togApply.onValueChanged.AddListener(this.OnClickGuildInvite);

            // The info panel is hidden right after creation, so no panel shows until _onShowWnd
            // picks a tab.
            if (null != this.wndSubGuildInfo)
            {
                this.wndSubGuildInfo.hideWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (!this.initView)
            {
                // Setting isOn to true fires onValueChanged, which reaches OnClickTog through
                // OnClickGuildInfo. If the toggle is already on, the assignment fires no event, so
                // the else branch switches directly.
                if (!this.wnd.togInfo.isOn)
                {
                    this.wnd.togInfo.isOn = true;

                }
                else
                {
                    this.OnClickTog(GuildTogType.GuildInfo);
                }
                this.initView = true;
            }
            // This refresh runs on every show, including OpenWndWithLast, so tab visibility and
            // red dots follow the current GuildMgr state.
            this.RefreshWnd();

            // These handlers are live only while the window is shown. Each registration is paired
            // with an UnregisterMsg in _onHideWnd.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, _onUpdateApplyListInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, _onUpdateJobChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_ADD_NEW_CITY, _onUpdateNewCity);

            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_EXIT, _onExitGuild);
        }

        protected override void _onHideWnd()
        {
            // The view-info panel is not one of the tabs, so it is closed here explicitly.
            if (this.wndSubViewInfo.isShow)
            {
                this.wndSubViewInfo.hideWnd();
            }

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, _onUpdateApplyListInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_JOB_CHANGE, _onUpdateJobChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_ADD_NEW_CITY, _onUpdateNewCity);

            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_EXIT, _onExitGuild);

            if (null != this.wndSubGuildCity)
            {
                this.wndSubGuildCity.hideWnd();
            }
            // Clearing the flag makes the next plain showWnd reselect the Info tab.
            // OpenWndWithLast sets it back to true before showing.
            this.initView = false;
        }
        

        protected override void _onReset()
        {
            // Only the four tab panels are reset. The view-info panel is discarded in _onDiscard
            // but never reset.
            if (this.wndSubGuildInfo != null)
            {
                this.wndSubGuildInfo.resetWnd();
            }
            if (null != this.wndSubGuildMember)
            {
                this.wndSubGuildMember.resetWnd();
            }
            if (null != this.wndSubApplyMember)
            {
                this.wndSubApplyMember.resetWnd();
            }
            if (null != this.wndSubGuildCity)
            {
                this.wndSubGuildCity.resetWnd();
            } 
            
        }

        protected override void _onDiscard()
        {
            if (null != this.wndSubGuildInfo)
            {
                this.wndSubGuildInfo.discard();
            }
            if (null != this.wndSubGuildMember)
            {
                this.wndSubGuildMember.discard();
            }
            if (null != this.wndSubApplyMember)
            {
                this.wndSubApplyMember.discard();
            }
            if (null != this.wndSubGuildCity)
            {
                this.wndSubGuildCity.discard();
            } 
            if (null != this.wndSubViewInfo)
            {
                this.wndSubViewInfo.discard();
            }
        }
        #endregion

        private void OnClickGuildInfo(bool _value)
        {
            if (_value)
            {
                this.OnClickTog(GuildTogType.GuildInfo);
            }
            
        }

        private void OnClickGuildMember(bool _value)
        {
            if (_value)
            {
                this.OnClickTog(GuildTogType.GuildMember);
            }
           
        }

        private void OnClickOccupyCity(bool _value)
        {
            if (_value)
            {
                this.OnClickTog(GuildTogType.GuildCity);
            }
        }

        private void OnClickGuildInvite(bool _value)
        {
            if (_value)
            {
                this.OnClickTog(GuildTogType.GuildApply);
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickTog(GuildTogType _type)
        {
            // All four tab panels are hidden before the one matching _type is shown. The city
            // panel opens through OpenWnd rather than showWnd.
            this.wndSubGuildInfo.hideWnd();
            this.wndSubGuildMember.hideWnd();
            this.wndSubApplyMember.hideWnd();
            this.wndSubGuildCity.hideWnd();
            switch (_type)
            {
                case GuildTogType.GuildInfo:
                    this.wndSubGuildInfo.showWnd();
                    break;

                case GuildTogType.GuildMember:
                    this.wndSubGuildMember.showWnd();
                    break;
                case GuildTogType.GuildCity:
                    this.wndSubGuildCity.OpenWnd();
                    break;
                case GuildTogType.GuildApply:
                    this.wndSubApplyMember.showWnd();
                    break;
            }
        }

        public void OpenGuildWnd(GuildTogType _type)
        {
            // The tab that actually appears is still chosen by _onShowWnd, which selects Info when
            // initView is false.
            this.type = _type;
            this.showWnd();
        }

        /// <summary>
        /// 打开上一次窗口
        /// </summary>
        public void OpenWndWithLast()
        {
            // Marking the view as initialized makes _onShowWnd skip the Info selection, so the
            // toggle left on from the previous opening stays in effect.
            this.initView = true;
            this.showWnd();
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        public void RefreshWnd()
        {
            // The apply tab is visible only when IsPresident() is true or the member's job is
            // VicePresident.
            ALUGUICommon.setGameObjEnable(wnd.togApply.gameObject, Singleton<GuildMgr>.instance.IsPresident() ||
                Singleton<GuildMgr>.instance.memberInfo.guildJob == GuildJob.VicePresident);
            // Passing null works because both red-dot handlers ignore their argument and read
            // GuildMgr directly.
            _onUpdateApplyListInfo(null);

            _onUpdateNewCity(null);
        }

        private void _onExitGuild(object _objs)
        {
            // Leaving the guild closes this window through the static instance.
            instance.hideWnd();
        }

        /// <summary>
        /// 红点标记 公会信息
        /// </summary>
        /// <param name="_objs"></param>
        private void _onUpdateGuildHelpRed(object _objs)
        {
            // The dot shows when guildHelpOtherAcce has at least one entry or GuildPubMgr reports
            // it can refresh.
            ALUGUICommon.setGameObjEnable(wnd.goRedIconGuildInfo, Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count > 0
                || Singleton<GuildPubMgr>.instance.IsCanRefresh());
        }

        /// <summary>
        /// 红点标记 会员申请
        /// </summary>
        private void _onUpdateApplyListInfo(object _objs)
        {
            // The dot shows when at least one applicant is waiting. It also runs on
            // UPDATE_GUILD_APPLY_MEMBER_LIST while the window is shown.
            ALUGUICommon.setGameObjEnable(wnd.goRedIconGuildApply, Singleton<GuildMgr>.instance.guildApplyMemberList.Count > 0);
        }

        /// <summary>
        /// 红点标记 公会占领
        /// </summary>
        /// <param name="_obj"></param>
        private void _onUpdateNewCity(object _obj)
        {
            // The dot shows when occupyNewCityList is non-empty. It also runs on
            // GUILD_ADD_NEW_CITY while the window is shown.
            ALUGUICommon.setGameObjEnable(wnd.goRedIconNewCity, Singleton<GuildMgr>.instance.occupyNewCityList.Count > 0);
        }

        /// <summary>
        /// 职位修改 返回上一页
        /// </summary>
        /// <param name="_objs"></param>
        private void _onUpdateJobChange(object _objs)
        {
            // The payload must be an SlgMsgUpdateMemberList. Any other type makes the cast throw,
            // and a null payload throws on the field read.
            SlgMsgUpdateMemberList jobMsg = (SlgMsgUpdateMemberList)_objs;
            bool isJobChange = jobMsg.isJobChange;
            bool isMySelf = jobMsg.isMySelf;
            bool isPrePresident = jobMsg.isPrePresident;
            // Only the player's own job change matters. If the new role passes IsPresidentAndVice
            // and the player was not president before, the window closes. If the new role fails it
            // and the player was president before, the window closes and reopens. Because hiding
            // cleared initView, the reopen lands on the Info tab, and RefreshWnd hides the apply
            // tab. Every other combination leaves the window unchanged.
            if (isJobChange && isMySelf)//职位更改且是自己
            {
                if (Singleton<GuildMgr>.instance.IsPresidentAndVice())
                {
                    if (!isPrePresident)
                    {
                        hideWnd();
                    }
                }
                else
                {
                    if (isPrePresident)
                    {
                        this.hideWnd();
                        this.OpenGuildWnd(GuildTogType.GuildInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 红点个数 公会界面
        /// </summary>
        /// <returns></returns>
        public int GetGuildRedCount()
        {
            // This counts categories, not items, and each true check adds one. Example: an officer
            // with 3 applicants who has not donated today and has nothing else pending gets 1 for
            // applicants plus 1 for donation, for 2 in total, provided IsGuildMember is true.
            int count = 0;
            if (Singleton<GuildMgr>.instance.IsPresidentAndVice() && Singleton<GuildMgr>.instance.guildApplyMemberList.Count > 0)
            {
                count++;
            }
            if (Singleton<GuildMgr>.instance.IsGuildMember())
            {
                // A daily donate value of 0 counts as an outstanding donation.
                int donated = Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate);
                if (donated == 0)
                {
                    count++;
                }
                if (Singleton<GuildPubMgr>.instance.IsCanRefresh())
                {
                    count++;
                }
                if (Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count > 0)
                {
                    count++;
                }
                if (Singleton<GuildMgr>.instance.IsHaveDailyGoalReward())
                {
                    count++;
                }
                if(Singleton<GuildMgr>.instance.guildGiftReachNum > 0)
                {
                    count++;
                }
                if(Singleton<GuildMgr>.instance.guildGiftNormalReachNum >0)
                {
                    count++;
                }
                if(Singleton<GuildMgr>.instance.occupyNewCityList.Count >0)
                {
                    count++;
                }
            }
            else
            {
                // When IsGuildMember is false, pending invitations are the only possible dot.
                if (Singleton<GuildMgr>.instance.guildInvitList.Count > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 公会信息 红点个数
        /// </summary>
        /// <returns></returns>
        public int GetGuildInfoRedCount()
        {
            // These are the same six checks as the member branch of GetGuildRedCount, without
            // applicants, new cities or invitations, so the result ranges from 0 to 6.
            int count = 0;
            int donated = Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate);
            if (donated == 0)
            {
                count++;
            }
            if (Singleton<GuildPubMgr>.instance.IsCanRefresh())
            {
                count++;
            }
            if (Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count > 0)
            {
                count++;
            }
            if (Singleton<GuildMgr>.instance.IsHaveDailyGoalReward())
            {
                count++;
            }
            if (Singleton<GuildMgr>.instance.guildGiftReachNum > 0)
            {
                count++;
            }
            if (Singleton<GuildMgr>.instance.guildGiftNormalReachNum > 0)
            {
                count++;
            }
            return count;
        }
    }
}
