/*
 * Shows one guild in the title picker and offers two actions. RefreshItem stores the guild and
 * fills in the flag, code, name, level, rank, members, occupied cities and language. View opens
 * the guild info window by sid. Select asks PlayerTitleMgr to give this guild the title stored in
 * selectTitleID, which the title item's add button set earlier.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 授予联盟头衔时可选的一个联盟：旗帜、简称、名称、等级、排名、成员、占城与语言；
    /// 查看打开联盟信息，选择由国王把所选头衔授予这个联盟
    /// </summary>
    public class GUIWndKingdomGuildTitleSelectItem : _ATALUGUIBasicGridItemWnd<GUIMonoKingdomGuildTitleSelectItem>
    {
        private GUIWndSubGuildFlag _m_wFlag;
        private GuildInfo _m_vInfo;

        public GUIWndKingdomGuildTitleSelectItem(GUIMonoKingdomGuildTitleSelectItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoGulidFlag)
                _m_wFlag = new GUIWndSubGuildFlag(wnd.monoGulidFlag);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickSelect);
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
            if (null != _m_wFlag)
                _m_wFlag.discard();
            _m_wFlag = null;
            _m_vInfo = null;
        }

        private void OnClickView(UnityEngine.GameObject _go)
        {
            // Both buttons do nothing until RefreshItem has set a guild.
            if (null == _m_vInfo)
                return;
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vInfo.guildSid);
        }

        /// <summary>只有国王能授予；头衔取 PlayerTitleMgr 中选中的</summary>
        private void OnClickSelect(UnityEngine.GameObject _go)
        {
            if (null == _m_vInfo)
                return;
            // Kingship is checked at click time; a non-king gets a tip and no request is sent.
            if (PlayerTitleMgr.instance.IsPlayerKing())
            {
                PlayerTitleMgr.instance.ReqGuildTitle(_m_vInfo.guildSid, PlayerTitleMgr.instance.selectTitleID);
            }
            else
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("KingSetTitle_2"));
            }
        }

        /// <summary>显示一个联盟（_rank 为它在列表中的名次，从 1 起）</summary>
        public void RefreshItem(GuildInfo _info, int _rank)
        {
            // A null guild leaves the item showing its previous guild.
            if (null == _info)
                return;
            _m_vInfo = _info;
            if (null != _m_wFlag)
                _m_wFlag.SetGuildFlag(_info.flagInfo);
            // The code is wrapped in brackets; for example, ABC becomes [ABC].
            ALUGUICommon.setLabelTxt(wnd.txtGuildCode, StringUtil.StringBuild("[", _info.guildCode, "]"));
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, _info.guildName);
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtRank, _rank);
            ALUGUICommon.setLabelTxt(wnd.txtMember, _info.guildMember);
            ALUGUICommon.setLabelTxt(wnd.txtOccupy, _info.occupyCity);
            ALUGUICommon.setLabelTxt(wnd.txtLang, _info.guildLang);
        }
    }
}
