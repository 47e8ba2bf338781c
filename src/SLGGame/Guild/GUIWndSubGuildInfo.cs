/*
 * Info page of the guild window: it draws everything from GuildMgr.guildInfo, redraws on five
 * guild update messages, and keeps the entry buttons' red dots current on three others. The
 * internal announcement has a small translation state: the first press of the translate button
 * sends 018_007 with the current text, the WAIT_FOR_TRANSLATE reply is accepted only if it matches
 * that text, and later presses flip between original and translation. Only president and vice can
 * edit the announcement; the edit is sent as 010_021 and the shown text changes only through a
 * later UPDATE_GUILD_INTERAL_ANN message. The remaining buttons open other windows.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会界面的信息页：旗帜、等级与经验、名称、会长、成员、语言、战力、占城、繁荣度、申请方式、内部公告
    /// （会长、副会长可编辑，经 010_021；可翻译），各功能入口（公会信息、互助、管理、酒馆、捐献、目标、
    /// 群发邮件、商店、礼物、退出）与它们的红点
    /// </summary>
    public class GUIWndSubGuildInfo : _ATALBasicUISubWnd<GUIMonoSubGuildInfo>
    {
        private GUIWndSubGuildFlag _m_wFlag;
        private GUIWndSubTitleIcon _m_wTitleIcon;
        /// <summary>内部公告的译文（取得后可在原文与译文间切换）</summary>
        private string _m_sTranslate;
        /// <summary>
        /// True while the translation is shown; it and the translation are cleared on every show,
        /// so a reopened page starts on the original text.
        /// </summary>
        private bool _m_bShowTranslate;

        public GUIWndSubGuildInfo(GUIMonoSubGuildInfo _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.monoFlag)
                _m_wFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
            if (null != wnd.monoTitleIcon)
                _m_wTitleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);
            ALUGUICommon.combineBtnClick(wnd.btnEdit, _onClickEdit);
            ALUGUICommon.combineBtnClick(wnd.btnEditCancel, _onClickEditCancel);
            ALUGUICommon.combineBtnClick(wnd.btnEditOk, _onClickEditOk);
            ALUGUICommon.combineBtnClick(wnd.btnGuildInfo, _onClickGuildInfo);
            ALUGUICommon.combineBtnClick(wnd.btnAccelerateCoo, _onClickHelp);
            ALUGUICommon.combineBtnClick(wnd.btnGuildManage, _onClickManage);
            ALUGUICommon.combineBtnClick(wnd.btnGuildExit, _onClickExit);
            ALUGUICommon.combineBtnClick(wnd.btnGuildPub, _onClickPub);
            ALUGUICommon.combineBtnClick(wnd.btnGuildDonate, _onClickDonate);
            ALUGUICommon.combineBtnClick(wnd.btnGuildTask, _onClickTask);
            ALUGUICommon.combineBtnClick(wnd.btnSendMail, _onClickSendMail);
            ALUGUICommon.combineBtnClick(wnd.btnShop, _onClickShop);
            ALUGUICommon.combineBtnClick(wnd.btnGift, _onClickGift);
            ALUGUICommon.combineBtnClick(wnd.btnTranslate, _onClickTranslate);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_INTERAL_ANN, _onUpdateInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MODE, _onUpdateInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, _onUpdateInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY, _onUpdateInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, _onUpdateInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onUpdateRed);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_RED, _onUpdateRed);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, _onUpdateRed);
            SlgMsgSend.RegisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
            _m_sTranslate = null;
            _m_bShowTranslate = false;
            // The edit panel always starts closed.
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
            _refreshInfo();
            _onUpdateRed(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_INTERAL_ANN, _onUpdateInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_APPLY_MODE, _onUpdateInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST, _onUpdateInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY, _onUpdateInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, _onUpdateInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onUpdateRed);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_RED, _onUpdateRed);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, _onUpdateRed);
            SlgMsgSend.UnregisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
        }

        protected override void _onReset()
        {
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wFlag)
                _m_wFlag.discard();
            _m_wFlag = null;
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.discard();
            _m_wTitleIcon = null;
        }

        /// <summary>打开内部公告的编辑（会长、副会长）</summary>
        public void OpenEditAnn()
        {
            // Other members get no feedback here; _refreshInfo also hides the edit button for
            // them.
            if (!Singleton<GuildMgr>.instance.IsPresidentAndVice())
                return;
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, true);
            if (null != wnd.inputAnnounce)
                wnd.inputAnnounce.text = Singleton<GuildMgr>.instance.guildInfo.guildInternalAnnouce;
        }

        private void _refreshInfo()
        {
            GuildMgr _t_mgr = Singleton<GuildMgr>.instance;
            GuildInternalInfo _t_info = _t_mgr.guildInfo;
            // Without guild info nothing is drawn and the labels keep their previous values.
            if (null == _t_info)
                return;
            if (null != _m_wFlag)
                _m_wFlag.SetGuildFlag(_t_info.flagInfo);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, _t_info.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, TransitionUtil.GetNameWithGuildCode(_t_info.guildCode, _t_info.guildName));
            ALUGUICommon.setLabelTxt(wnd.txtPresidentName, _t_info.presidentName);
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, _t_info.guildMember);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLanguage, SLGLanguageSqlite.instance.GetLanguage(_t_info.guildLang));
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, StringUtil.UintConversionReal(_t_info.guildFightPower));
            // Shown as occupied over limit, for example 3/10.
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, StringUtil.StringBuild(_t_info.occupyCity, "/", _t_info.occupyCityLimit));
            ALUGUICommon.setLabelTxt(wnd.txtGuildProsperity, _t_info.guildProsperity);
            ALUGUICommon.setLabelTxt(wnd.txtApplyMode, _t_mgr.GetGuildApplyModeStr(_t_info.applyMode));
            ALUGUICommon.setLabelTxt(wnd.txtExp, _t_info.guildExperience);
            // The translation replaces the text only while toggled on and non-empty; the tip label
            // states which version is visible.
            ALUGUICommon.setLabelTxt(wnd.txtInternalAnn, _m_bShowTranslate && !string.IsNullOrEmpty(_m_sTranslate) ? _m_sTranslate : _t_info.guildInternalAnnouce);
            ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage(_m_bShowTranslate ? "text_translated" : "text_original"));
            // Edit and manage entries are hidden from ordinary members.
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, _t_mgr.IsPresidentAndVice());
            ALUGUICommon.setGameObjEnable(wnd.btnGuildManage, _t_mgr.IsPresidentAndVice());
            // 这个协议里没有弹劾会长的请求
            ALUGUICommon.setGameObjEnable(wnd.btnGuildImpeach, false);
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.SetPointInfo(_t_info.presidentUid, true);
        }

        private void _onUpdateInfo(object _obj)
        {
            _refreshInfo();
        }

        /// <summary>互助、目标与礼物的红点</summary>
        private void _onUpdateRed(object _obj)
        {
            GuildMgr _t_mgr = Singleton<GuildMgr>.instance;
            // The gift dot uses GuildMgr's reached counts for both pages, not the gift window's
            // loaded lists.
            ALUGUICommon.setGameObjEnable(wnd.goGuildHelpRed, _t_mgr.guildHelpOtherAcce.Count > 0);
            ALUGUICommon.setGameObjEnable(wnd.goGuildDailyGoalRed, _t_mgr.IsHaveDailyGoalReward());
            ALUGUICommon.setGameObjEnable(wnd.goGuildGift, _t_mgr.guildGiftReachNum + _t_mgr.guildGiftNormalReachNum > 0);
        }

        private void _onTranslate(object _obj)
        {
            // Replies for any other text, such as an older announcement or a translation asked for
            // elsewhere, are ignored by comparing against the current announcement.
            SlgMsgTranslate _t_msg = _obj as SlgMsgTranslate;
            string _t_ann = Singleton<GuildMgr>.instance.guildInfo.guildInternalAnnouce;
            if (null == _t_msg || _t_msg.text != _t_ann)
                return;
            // An empty translation falls back to the original, so the page still switches to
            // translated mode.
            _m_sTranslate = string.IsNullOrEmpty(_t_msg.translateText) ? _t_ann : _t_msg.translateText;
            _m_bShowTranslate = true;
            _refreshInfo();
        }

        private void _onClickTranslate(GameObject _go)
        {
            string _t_ann = Singleton<GuildMgr>.instance.guildInfo.guildInternalAnnouce;
            // Once a translation is held or shown, presses only toggle the view; the first press
            // sends a request only when there is text.
            if (_m_bShowTranslate || !string.IsNullOrEmpty(_m_sTranslate))
            {
                _m_bShowTranslate = !_m_bShowTranslate;
                _refreshInfo();
            }
            else if (!string.IsNullOrEmpty(_t_ann))
            {
                // The view does not change here; it switches when _onTranslate accepts the reply.
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_007_TextTranslation.make_018_007_TextTranslation(_t_ann));
            }
        }

        private void _onClickEdit(GameObject _go)
        {
            OpenEditAnn();
        }

        private void _onClickEditCancel(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
        }

        private void _onClickEditOk(GameObject _go)
        {
            // A missing input field sends an empty announcement.
            string _t_text = null == wnd.inputAnnounce ? string.Empty : wnd.inputAnnounce.text;
            Singleton<GuildMgr>.instance.Send_GCWriter_010_021_GuildInternalAnnouceUpdate(_t_text);
            // The panel closes at once; the label keeps the old text until an announcement update
            // message arrives.
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
        }

        private void _onClickGuildInfo(GameObject _go)
        {
            GuildMgr _t_mgr = Singleton<GuildMgr>.instance;
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenGuildMemberWnd(_t_mgr.guildInfo, _t_mgr.memberInfo, true);
        }

        private void _onClickHelp(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>.instance.OpenGuildHelpWnd();
        }

        private void _onClickManage(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildManage, GUIMonoGuildManage>.instance.OpenManageWnd();
        }

        /// <summary>退出公会：确认后 010_014（会长只在是最后一名成员时能退出）</summary>
        private void _onClickExit(GameObject _go)
        {
            // The leave request is sent only from the confirm callback; cancelling sends nothing.
            GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("GuildExitTips"),
                delegate () { Singleton<GuildMgr>.instance.Send_GCWriter_010_014_GuildMemberLeave(); }, null, true);
        }

        private void _onClickPub(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildPub, GUIMonoGuildPub>.instance.showWnd(null);
        }

        private void _onClickDonate(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>.instance.OpenWnd();
        }

        private void _onClickTask(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>.instance.showWnd();
        }

        private void _onClickSendMail(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(string.Empty, 0L, GUIWndEditMail.TYPE_GUILD);
        }

        private void _onClickShop(GameObject _go)
        {
            GUIWndShop.instance.OpenWindow(RefData.EnumShopType.GuildShop);
        }

        private void _onClickGift(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance.showWnd();
        }
    }
}
