/*
 * Binds the main screen's function buttons to their windows and runs the task bar. Guild buttons
 * branch on membership: members get the guild or guild-help window, and everyone else gets the
 * no-guild window. _registerTaskBar(true) subscribes to the three task messages and draws the bar
 * once. The bar, the claim button and the go button all read the same recommendTask, so a claim or
 * jump acts on the task currently recommended.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主界面的功能入口：各按钮按游戏其他入口(任务跳转、快捷入口、来源界面)打开界面的方式打开对应界面；
    /// 任务栏显示推荐任务，领取或前往
    /// </summary>
    public partial class GUIWndMain
    {
        partial void _initFunctionBtns()
        {
            ALUGUICommon.combineBtnClick(wnd.btnMail, _go => SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(true));
            ALUGUICommon.combineBtnClick(wnd.btnTask, _go => SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance.OpenWnd());
            ALUGUICommon.combineBtnClick(wnd.btnHeroInfo, _go => SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd());
            ALUGUICommon.combineBtnClick(wnd.btnBackpack, _go => SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.OpenWnd());
            ALUGUICommon.combineBtnClick(wnd.btnBattleTeam, _go => SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnAdventure, _go => SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.OpenWnd());
            // The chapter window opens at the latest normal-dungeon chapter.
            ALUGUICommon.combineBtnClick(wnd.btnLevel, _go => SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenLatestWnd(EnumDungeonsType.Normal));
            ALUGUICommon.combineBtnClick(wnd.btnGuild, _onClickGuild);
            ALUGUICommon.combineBtnClick(wnd.btnGuildHelp, _onClickGuildHelp);
            ALUGUICommon.combineBtnClick(wnd.btnRechargeShop, _go => SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.showWnd(null));
            // The diamond plus button and the recharge shop button open the same window.
            ALUGUICommon.combineBtnClick(wnd.btnAddDiamond, _go => SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.RechargeGiftBagBtn, _go => SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnActivity, _go => SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnActivityDaily, _go => SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnRoadTodConquest, _go => SLGBasicUIWnd<GUIWndActivityRoadToConquest, GUIMonoActivityRoadToConquest>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnRadar, _go => SLGBasicUIWnd<GUIWndRadar, GUIMonoRadar>.instance.OpenWindow());
            ALUGUICommon.combineBtnClick(wnd.btnProsperity, _go => SLGBasicUIWnd<GUIWndProsperity, GUIMonoProsperity>.instance.InitWnd());
            ALUGUICommon.combineBtnClick(wnd.btnTaskReceive, _onClickTaskReceive);
            ALUGUICommon.combineBtnClick(wnd.btnGotoTask, _onClickGotoTask);
            // 头像：打开自己的领主信息（其关闭按钮再显示主界面）
            ALUGUICommon.combineBtnClick(wnd.headBtn, _go => { hideWnd(); SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.showWnd(); });
            // 头像栏的 VIP：VIP 界面（与其他入口相同）
            if (null != wnd.gUIMonoPlayerInfo)
                ALUGUICommon.combineBtnClick(wnd.gUIMonoPlayerInfo.btnVip, _go => SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.showWnd());
        }

        private void _onClickGuild(GameObject _go)
        {
            if (Singleton<GuildMgr>.instance.IsGuildMember())
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
            else
                SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
        }

        private void _onClickGuildHelp(GameObject _go)
        {
            // Members get the help window plus a help-list request to the server. Non-members get
            // the same no-guild window as the guild button.
            if (Singleton<GuildMgr>.instance.IsGuildMember())
            {
                SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance.OpenGuildHelpWnd();
                Singleton<GuildMgr>.instance.Send_GCWriter_010_033_GuildHelpList();
            }
            else
                SLGBasicUIWnd<GUIWndGuildNone, GUIMonoGuildNone>.instance.OpenWnd();
        }

        #region 任务栏
        partial void _registerTaskBar(bool _register)
        {
            if (_register)
            {
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TASK, _refreshTaskBar);
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, _refreshTaskBar);
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, _refreshTaskBar);
                // Drawn at once so the bar is correct before any task message arrives.
                _refreshTaskBar(null);
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TASK, _refreshTaskBar);
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAINLINE_TASK, _refreshTaskBar);
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUIDE_TASK, _refreshTaskBar);
            }
        }

        /// <summary>
        /// 任务栏显示推荐任务：完成时显示领取，否则显示前往
        /// </summary>
        private void _refreshTaskBar(object _obj)
        {
            if (null == wnd)
                return;
            Task _t_task = Singleton<TaskNewMgr>.instance.recommendTask;
            // With no recommended task, the text is empty and both buttons hide.
            ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, null == _t_task ? string.Empty : Singleton<TaskNewMgr>.instance.GetTaskDesc(_t_task));
            // When a task exists, exactly one button shows: claim for state Reach, and go for any
            // other state.
            ALUGUICommon.setGameObjEnable(wnd.btnTaskReceive, null != _t_task && _t_task.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.btnGotoTask, null != _t_task && _t_task.state != TaskStatusType.Reach);
        }

        private void _onClickTaskReceive(GameObject _go)
        {
            // recommendTask is read again at click time rather than kept from the last draw, and
            // nothing is sent when it is null.
            Task _t_task = Singleton<TaskNewMgr>.instance.recommendTask;
            if (null != _t_task)
                WCGGSClientListener.instance.sendMesByLog(GCWriter_024_002_GainTaskReward.make_024_002_GainTaskReward(_t_task.refId));
        }

        private void _onClickGotoTask(GameObject _go)
        {
            Task _t_task = Singleton<TaskNewMgr>.instance.recommendTask;
            // Where the jump leads is decided entirely by TaskNewMgr.TaskJumpGo for this task.
            if (null != _t_task)
                Singleton<TaskNewMgr>.instance.TaskJumpGo(_t_task);
        }
        #endregion
    }
}
