/*
 * Shows the kingdom decree in a view mode and an edit mode, and only the king can reach edit mode.
 * ShowAnnounce redraws view mode from PlayerTitleMgr's cached text plus this window's translation
 * state. It runs on show, on decree or king updates, and after cancel, confirm or an arriving
 * translation. A translation is requested once and cached in _m_sTranslate, after which the
 * translate button only flips between original and translated text. The cache and the toggle are
 * cleared on every show.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 国政令界面：显示本王国的国政令（可翻译）；国王可以编辑，确定后发给服务器，回包经 UPDATE_COUNTRY_ANNOUCE 刷新
    /// </summary>
    public class GUIWndKingdomAnnouncement : SLGBasicUIWnd<GUIWndKingdomAnnouncement, GUIMonoKingdomAnnouncement>
    {
        /// <summary>国政令的译文（取得后可在原文与译文间切换）</summary>
        private string _m_sTranslate;
        /// <summary>
        /// True while the translated text should be displayed; the tip label follows it even when
        /// no translation is cached.
        /// </summary>
        private bool _m_bShowTranslate;

        public GUIWndKingdomAnnouncement() : base(GarvaFen.EALUIWndLayer.ADDITION) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoKingdomAnnouncement.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoKingdomAnnouncement.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnEdit, OnClickEdit);
            ALUGUICommon.combineBtnClick(wnd.btnOK, OnClickOK);
            ALUGUICommon.combineBtnClick(wnd.btnCancel, OnClickCancel);
            ALUGUICommon.combineBtnClick(wnd.btnTranslate, OnClickTranslate);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_COUNTRY_ANNOUCE, UpdateAnnounce);
            // A change of king also redraws the view, so the edit button appears or disappears
            // with kingship.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateAnnounce);
            SlgMsgSend.RegisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, OnTranslate);
            _m_sTranslate = null;
            _m_bShowTranslate = false;
            ShowAnnounce();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_COUNTRY_ANNOUCE, UpdateAnnounce);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateAnnounce);
            SlgMsgSend.UnregisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, OnTranslate);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void UpdateAnnounce(object _obj)
        {
            ShowAnnounce();
        }

        /// <summary>
        /// 查看状态：国政令为空时显示空缺提示；只有国王看得到编辑按钮
        /// </summary>
        private void ShowAnnounce()
        {
            string _t_announce = Singleton<PlayerTitleMgr>.instance.announcement;
            // Always returns to view mode, which is why Cancel and OK only need to call this
            // method.
            ALUGUICommon.setGameObjEnable(wnd.goAnnounce, true);
            ALUGUICommon.setGameObjEnable(wnd.goAnnounceConfirm, false);
            // Falls back to the original when no translation is cached, for example right after a
            // show when _m_sTranslate is null.
            ALUGUICommon.setLabelTxt(wnd.txtAnnounce, _m_bShowTranslate && !string.IsNullOrEmpty(_m_sTranslate) ? _m_sTranslate : _t_announce);
            ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage(_m_bShowTranslate ? "text_translated" : "text_original"));
            // The empty-decree tip follows the original text, never the translation.
            ALUGUICommon.setGameObjEnable(wnd.goNoTip, string.IsNullOrEmpty(_t_announce));
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, Singleton<PlayerTitleMgr>.instance.IsPlayerKing());
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 编辑状态：输入框带着现在的国政令
        /// </summary>
        private void OnClickEdit(GameObject _go)
        {
            // Kingship is checked again because it may have changed since the button was drawn; a
            // non-king gets a tip and a redraw that hides the button.
            if (!Singleton<PlayerTitleMgr>.instance.IsPlayerKing())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAKing"));
                ShowAnnounce();
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.goAnnounce, false);
            ALUGUICommon.setGameObjEnable(wnd.goAnnounceConfirm, true);
            if (null != wnd.inputAnnouceConfirm)
            {
                wnd.inputAnnouceConfirm.text = Singleton<PlayerTitleMgr>.instance.announcement;
            }
        }

        private void OnClickOK(GameObject _go)
        {
            // A missing input field sends an empty decree, and the ?? below also turns a null text
            // into an empty one, so the request never carries null.
            string _t_text = null != wnd.inputAnnouceConfirm ? wnd.inputAnnouceConfirm.text : string.Empty;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_002_TitleAnnouncementUpdate(
                Singleton<CharacterMgr>.instance.ServerId, _t_text ?? string.Empty));
            // Leaves edit mode at once; the label keeps the old decree until
            // UPDATE_COUNTRY_ANNOUCE triggers a redraw.
            ShowAnnounce();
        }

        private void OnClickCancel(GameObject _go)
        {
            ShowAnnounce();
        }

        private void OnTranslate(object _obj)
        {
            SlgMsgTranslate _t_msg = _obj as SlgMsgTranslate;
            string _t_announce = Singleton<PlayerTitleMgr>.instance.announcement;
            // Replies for any text other than the current decree are ignored, including a decree
            // that changed while the request was pending.
            if (null == _t_msg || _t_msg.text != _t_announce)
                return;
            // An empty translation caches the original instead, so later clicks only toggle and
            // don't ask again.
            _m_sTranslate = string.IsNullOrEmpty(_t_msg.translateText) ? _t_announce : _t_msg.translateText;
            _m_bShowTranslate = true;
            ShowAnnounce();
        }

        private void OnClickTranslate(GameObject _go)
        {
            string _t_announce = Singleton<PlayerTitleMgr>.instance.announcement;
            // Once a translation is cached or being shown, clicks only toggle; otherwise a request
            // is sent, and an empty decree sends nothing.
            if (_m_bShowTranslate || !string.IsNullOrEmpty(_m_sTranslate))
            {
                _m_bShowTranslate = !_m_bShowTranslate;
                ShowAnnounce();
            }
            else if (!string.IsNullOrEmpty(_t_announce))
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_007_TextTranslation.make_018_007_TextTranslation(_t_announce));
            }
        }
    }
}
