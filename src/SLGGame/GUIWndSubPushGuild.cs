/*
 * Defines a sub-window that offers to join a pushed guild. SetData stores the guild, draws its
 * flag, and shows its language and "[code] name". The join button sends a member-join request
 * using the stored guild id and then hides the window. Hiding clears GuildMgr's push flag and push
 * info. The flag sprite wrapper exists only if the flag image was present at init; reset frees its
 * texture and discard frees the wrapper.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;


namespace SLGGame
{
    public class GUIWndSubPushGuild : _ATALBasicUISubWnd<GUIMonoSubPushGuild>
    {
        private WCGGuiWndSprite _m_wIcon = null;
        /// <summary>
        /// Set only by SetData with a non-null value. OnClickJoin reads guildSid from it, so
        /// SetData must run before a join.
        /// </summary>
        private GuildInfo info;
        public GUIWndSubPushGuild(GUIMonoSubPushGuild _wnd) : base(_wnd)
        {

        }
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgFlag)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgFlag);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnJoin, OnClickJoin);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
            GuildMgr.instance.isPushGuild = false;
            GuildMgr.instance.pushGuildInfo = null;
        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
        }
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
        private void OnClickJoin(GameObject _go)
        {
            GuildMgr.instance.Send_GCWriter_010_008_GuildMemberJoin(info.guildSid);
            hideWnd();
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="_info"></param>
        public void SetData(GuildInfo _info)
        {
            if (_info == null)
            {
                return;
            }
            info = _info;
            SetGuildFlag(_info.flagInfo);
            ALUGUICommon.setLabelTxt(wnd.txtLang, SLGLanguageSqlite.instance.GetLanguage(_info.guildLang));
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild("[", _info.guildCode, "] ", _info.guildName));
        }

        private void SetGuildFlag(string _guildFlagStr)
        {
            if (_guildFlagStr == null)
            {
                return;
            }
            // The flag string is split on both ';' and ':'. Parts 4 and 5 are parsed as the main
            // and sub sprite ids, and a string with fewer than six parts is logged and ignored.
            string[] strArr = _guildFlagStr.Split(';', ':');
            if (strArr.Length < 6)
            {
                Debug.LogError(StringUtil.StringBuild("公会旗帜图片传入字符串", _guildFlagStr, "有误"));
                return;
            }
            // A parse failure is logged and leaves the current icon unchanged.
            try
            {
                SetGuildFlagIcon(int.Parse(strArr[4]), int.Parse(strArr[5]));
            }
            catch (System.Exception ex)
            {
                Debug.LogError(StringUtil.StringBuild("公会旗帜图片赋值出错 ： ", ex.Message));
            }
        }
        private void SetGuildFlagIcon(int _mainID, int _subID)
        {
            // Does nothing when no flag image existed at init.
            if (_m_wIcon != null)
            {
                _m_wIcon.setTexture(_mainID, _subID);
            }
        }
    }
}
