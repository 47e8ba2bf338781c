/*
 * Fills one row of the guild application list from a GuildMemberBasicInfo. Its accept and reject
 * buttons send requests through GuildMgr with the applicant's uid. SetMemberInfo stores the info,
 * the click handlers read it back, and Discard clears it.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 申请加入本公会的一名玩家：基础信息，会长与副会长可同意或拒绝
    /// </summary>
    public class GUIWndGuildApplyMemberItem : _ATALBasicUISubWnd<GUIMonoGuildMemberItem>
    {
        /// <summary>
        /// Set only by SetMemberInfo; both click handlers send nothing while it is null.
        /// </summary>
        private GuildMemberBasicInfo _m_vInfo;

        public GUIWndGuildApplyMemberItem(GUIMonoGuildMemberItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnAccept, OnClickAccept);
            ALUGUICommon.combineBtnClick(wnd.btnReject, OnClickReject);
            // 申请者还不是成员：没有职位与贡献
            ALUGUICommon.setGameObjEnable(wnd.txtGuildJob, false);
            ALUGUICommon.setGameObjEnable(wnd.txtHistroyContribution, false);
            ALUGUICommon.setGameObjEnable(wnd.txtTodayContribution, false);
            ALUGUICommon.setGameObjEnable(wnd.btnLookOver, false);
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
            // With the reference cleared, clicks that arrive after discard send nothing.
            _m_vInfo = null;
        }

        public void SetMemberInfo(GuildMemberBasicInfo _info)
        {
            // A null info is ignored, so the row keeps showing the previous applicant and the
            // buttons still act on that applicant.
            if (null == _info)
                return;
            _m_vInfo = _info;
            ALUGUICommon.setLabelTxt(wnd.txtlastOnlineTime, TimeUtil.GetOfflineTime(_info.lastOnlineTime));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _info.level));
            ALUGUICommon.setLabelTxt(wnd.txtName, _info.name);
            ALUGUICommon.setLabelTxt(wnd.txtPower, StringUtil.UintConversion(_info.force));
            ALUGUICommon.setLabelTxt(wnd.txtCastleLevel, _info.castleLevel);
            ALUGUICommon.setLabelTxt(wnd.txtMerit, StringUtil.UintConversion(_info.merit));
            // Rank and server names are looked up in the reference tables by id, then translated
            // through SLGLanguageSqlite.
            ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank).RankName));
            ALUGUICommon.setLabelTxt(wnd.txtPeakForce, StringUtil.UintConversion(_info.peakForce));
            ALUGUICommon.setLabelTxt(wnd.txtServerName, SLGLanguageSqlite.instance.GetLanguage(ServerNameDocTable.ServerNameDocsByKey(_info.serverId).ServerName));
            // Checked only when info is set, so a change in the viewer's role shows only after the
            // next SetMemberInfo call.
            ALUGUICommon.setGameObjEnable(wnd.goBtn, Singleton<GuildMgr>.instance.IsPresidentAndVice());
        }

        private void OnClickAccept(GameObject _go)
        {
            if (null != _m_vInfo)
                Singleton<GuildMgr>.instance.Send_GCWriter_010_012_GuildPresidentAgreeApply(_m_vInfo.uid);
        }

        private void OnClickReject(GameObject _go)
        {
            if (null != _m_vInfo)
                Singleton<GuildMgr>.instance.Send_GCWriter_010_013_GuildPresidentRefuseApply(_m_vInfo.uid);
        }
    }
}
