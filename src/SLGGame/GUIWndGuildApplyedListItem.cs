/*
 * One row in the applied-guild list. It stores the guild it shows, forwards look-info clicks to
 * whoever subscribed to _m_dClickItemDelegate, and asks for confirmation before sending a
 * cancel-application request.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndGuildApplyedListItem:GUIWndGuildListItem
    {
        /// <summary>
        /// GUIWndGuildApplyGrid subscribes to this. While it is null, look-info clicks do nothing.
        /// </summary>
        public Action<GuildInfo> _m_dClickItemDelegate;
        public GuildInfo info;

        public GUIWndGuildApplyedListItem(GUIMonoGuildListItem _wnd) : base(_wnd)
        {
            
        }

        protected override void _onBtnEventInit()
        {
            ALUGUICommon.combineBtnClick(this.wnd.btnLookInfo, this.OnClickSearch);
            ALUGUICommon.combineBtnClick(this.wnd.btnCancelApp,this.OnClickCancelApp);
        }

        protected override void _onInitRegisterMsg()
        {
            
        }

        protected override void _onInitUnregisterMsg()
        {
            
        }

        public void SetItem(GuildInfo _info)
        {
            // info must be set before any click, since both button handlers read it.
            this.info = _info;
            this.SetGuildInfo(_info);
            ALUGUICommon.setGameObjEnable(wnd.btnCancelApp);
        }

        private void OnClickSearch(GameObject _go)
        {
            if (null != this._m_dClickItemDelegate)
            {
                this._m_dClickItemDelegate(this.info);
            }
        }

        private void OnClickCancelApp(GameObject _go)
        {
            // The cancel request is sent only from the confirm callback. The row is not hidden
            // here; GUIWndGuildApplyGrid hides it when GUILD_APPLYED_CANCEL arrives with this
            // guild's id.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("GuildCancelApplyTip"),
                () =>
                {
                    //确定按钮点击事件
                    Singleton<GuildMgr>.instance.Send_GCWriter_010_005_GuildMemberCancelApply(this.info.guildSid);
                }, null, true);
        }
    }
}
