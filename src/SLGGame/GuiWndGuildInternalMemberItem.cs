/*
 * A guild member row that fills in job, total and today's contribution, and switches between basic
 * and extended sections. Its look-over button opens the view-info panel of the guild window for
 * the stored member.
 */
using UnityEngine;
using GC2GS;

namespace SLGGame
{
    public class GuiWndGuildInternalMemberItem : GUIWndGuildMemberItem
    {
        private GuildMemberInfo memberInfo;

        public GuiWndGuildInternalMemberItem(GUIMonoGuildMemberItem _wnd)
            : base(_wnd)
        {
        }

        /// <summary>
        /// The info is kept for the look-over click. The action button is always hidden, and
        /// _isBasicInfo shows goBasic or goMore but never both.
        /// </summary>
        public void SetMemberInfo(GuildMemberInfo _info,bool _isBasicInfo = true)
        {
            memberInfo = _info;
            SetBaseMemberInfo(_info);

            GarvaFen.ALUGUICommon.setGameObjDisable(this.wnd.goBtn);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.txtGuildJob.gameObject);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.txtHistroyContribution.gameObject);
            // The job enum's name is used as a language key to get the displayed text.
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtGuildJob, SLGLanguageSqlite.instance.GetLanguage(_info.guildJob.ToString()));
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtHistroyContribution, StringUtil.UintConversion(_info.donate));
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTodayContribution, StringUtil.UintConversion(_info.todayDonate));


            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goBasic, _isBasicInfo);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goMore, !_isBasicInfo);
        }

        protected override void _onBtnEventInit()
        {
            GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnLookOver,OnClickViewInfo);
        }

        /// <summary>
        /// Nothing happens for the player's own row. For others, the popup is shown anchored to the
        /// panel's rect before the member is loaded into it.
        /// </summary>
        void OnClickViewInfo(GameObject _go)
        {
            if(Singleton<GuildMgr>.instance.IsMyself(memberInfo.uid))
            { return; }

            Singleton<ItemToolTips>.instance.ShowPopupWnd(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubViewInfo.wnd.goRect);
            SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubViewInfo.OpenViewInfo(memberInfo);
        }
    }
} // end SLGGame 
