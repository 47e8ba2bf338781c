/*
 * Draws one title slot and lets the king manage its holder. RefreshItem sets the icon, name and
 * buff attributes from a title table row and stores its Id. RefreshGuild stores the holding guild
 * and shows the add button when the title is vacant or the revoke button when it is held, both
 * only to the king. Add stores the title Id in PlayerTitleMgr.selectTitleID and opens the guild
 * picker, whose items read that Id when the king chooses a guild; revoke asks for confirmation
 * first. Clicking the holder opens its guild info by id.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 联盟头衔界面的一个头衔：图标、名字、加成与持有的联盟；空缺时国王可以添加（选联盟授予），
    /// 有联盟持有时国王可以收回，点联盟打开它的信息
    /// </summary>
    public class GUIWndKingdomGuildTitleItem : _ATALBasicUISubWnd<GUIMonoKingdomGuildTitleItem>
    {
        private WCGGuiWndSprite _m_wTitleIcon;
        private List<GUIWndAttribute> _m_wAttrList = new List<GUIWndAttribute>();
        /// <summary>
        /// Id of the title from the last RefreshItem; the add, revoke and cooldown steps all use
        /// it.
        /// </summary>
        private int _m_vTitleID;
        /// <summary>
        /// Null while the title is vacant.
        /// </summary>
        private GuildSimpleInfo _m_vGuild;

        public GUIWndKingdomGuildTitleItem(GUIMonoKingdomGuildTitleItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgPlayerTitle)
                _m_wTitleIcon = new WCGGuiWndSprite(wnd.imgPlayerTitle);
            if (null != wnd.attrList)
            {
                for (int i = 0; i < wnd.attrList.Count; i++)
                    _m_wAttrList.Add(new GUIWndAttribute(wnd.attrList[i]));
            }
            ALUGUICommon.combineBtnClick(wnd.btnAdd, OnClickAdd);
            ALUGUICommon.combineBtnClick(wnd.btnCancle, OnClickCancle);
            ALUGUICommon.combineBtnClick(wnd.btnGuild, OnClickGuild);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset releases the icon texture and resets the attribute rows but keeps the
            // sub-views; _onDiscard destroys them.
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.discardShowTexture();
            for (int i = 0; i < _m_wAttrList.Count; i++)
                _m_wAttrList[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.discard();
            _m_wTitleIcon = null;
            for (int i = 0; i < _m_wAttrList.Count; i++)
                _m_wAttrList[i].discard();
            _m_wAttrList.Clear();
        }

        /// <summary>头衔表的一行：图标、名字与加成</summary>
        public void RefreshItem(GrandMapTitle _title)
        {
            _m_vTitleID = _title.Id;
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.setTexture(_title.Icon(0).Value.MainId, _title.Icon(0).Value.SubId);
            for (int i = 0; i < _m_wAttrList.Count; i++)
            {
                // Attribute slots are filled from the buff list in order and the rest are hidden;
                // for example, three slots and two buffs hide the third slot.
                if (i < _title.TitleBuffIdListLength)
                {
                    TransitionUtil.SetScienceAttrbute(_m_wAttrList[i], _title.TitleBuffIdList(i).Value.SciencePlusId, _title.TitleBuffIdList(i).Value.SciencePlusType);
                    _m_wAttrList[i].showWnd();
                }
                else
                {
                    _m_wAttrList[i].hideWnd();
                }
            }
            ALUGUICommon.setLabelTxt(wnd.txtPlayerTitle, SLGLanguageSqlite.instance.getLanguage(_title.NameKey));
        }

        /// <summary>持有的联盟（空缺为 null）：空缺时国王看得到添加，持有时国王看得到收回</summary>
        public void RefreshGuild(GuildSimpleInfo _guild)
        {
            _m_vGuild = _guild;
            bool _t_isKing = Singleton<PlayerTitleMgr>.instance.IsPlayerKing();
            ALUGUICommon.setLabelTxt(wnd.txtGuild, null == _guild ? string.Empty : TransitionUtil.GetNameWithGuildCode(_guild.guildCode, _guild.guildName));
            ALUGUICommon.setGameObjEnable(wnd.goAdd, null == _guild && _t_isKing);
            ALUGUICommon.setGameObjEnable(wnd.btnCancle, null != _guild && _t_isKing);
        }

        /// <summary>国王授予空缺的头衔：冷却中提示，否则打开联盟选择</summary>
        private void OnClickAdd(GameObject _go)
        {
            // The conditions that show the add button are checked again at click time.
            if (null != _m_vGuild || !Singleton<PlayerTitleMgr>.instance.IsPlayerKing())
                return;
            // A positive cooldown in seconds blocks granting, and the tip shows it formatted
            // through ConvertSecondsToFormatStringHMS.
            int _t_cd = Singleton<PlayerTitleMgr>.instance.GetTitleCDTime(_m_vTitleID);
            if (_t_cd > 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                    SLGLanguageSqlite.instance.getLanguage("KingSetTitle_1", TimeUtil.ConvertSecondsToFormatStringHMS(_t_cd)));
                return;
            }
            // The chosen title is handed to the picker through this shared field, not as a
            // parameter.
            Singleton<PlayerTitleMgr>.instance.selectTitleID = _m_vTitleID;
            GUIWndKingdomGuildTitleSelect.instance.showWnd();
        }

        /// <summary>确认后收回</summary>
        private void OnClickCancle(GameObject _go)
        {
            // The delegate reads _m_vTitleID when the player confirms, so it revokes the title
            // this item shows at that moment.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("KingTitleCancleConfirm"),
                delegate { Singleton<PlayerTitleMgr>.instance.ReqCancleTitle(_m_vTitleID); });
        }

        private void OnClickGuild(GameObject _go)
        {
            // A vacant title has nothing to open.
            if (null != _m_vGuild)
                SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vGuild.guildId);
        }
    }
}
