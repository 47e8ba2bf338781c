/*
 * Pop-up for picking a guild language from a grid whose row count comes from the general table.
 * The chosen key arrives through SetLanguage, and Sure either sends it to the server as a guild
 * language change when the local player is president, or raises an UPDATE_CREATE_GUILD_LANG
 * message otherwise; both paths close the window.
 */
using UnityEngine;
using GarvaFen;
namespace SLGGame
{
    public class GUIWndGuildLanguageSelection : SLGBasicUIWnd<GUIWndGuildLanguageSelection, GUIMonoGuildLanguageSelection>
    {
        private GUIWndGuildLanguageSelectionGrid _m_wGUIWndGuildLanguageSelectionGrid;
        /// <summary>
        /// Key that Sure sends; only init and SetLanguage write it.
        /// </summary>
        private string _m_wSelectLanguageKey;
        //当前选中的
        public int curSelectIndex;

        public GUIWndGuildLanguageSelection() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoGuildLanguageSelection.assetPath;
            }

        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoGuildLanguageSelection.objName;
            }

        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            // Without the mono window nothing is built, not even the button bindings.
            if (null == wnd)
            {
                return;
            }
            // Cleared before the grid fills, so the key of the row it shows selected stands.
            _m_wSelectLanguageKey = string.Empty;
            if (null != wnd.GuildLanguageSelectionGridMono)
            {
                _m_wGUIWndGuildLanguageSelectionGrid = new GUIWndGuildLanguageSelectionGrid(wnd.GuildLanguageSelectionGridMono);
                _m_wGUIWndGuildLanguageSelectionGrid.isClear = false;
                _m_wGUIWndGuildLanguageSelectionGrid.showWnd();
                // Selection starts at the first row before the rows are created.
                curSelectIndex = 0;
                _m_wGUIWndGuildLanguageSelectionGrid.setItemCount(RefData.GeneralTable.Instance.GuildLanguageCount);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickBtnSure);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wGUIWndGuildLanguageSelectionGrid != null)
            {
                _m_wGUIWndGuildLanguageSelectionGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            // Unlike reset, discard also drops the grid; only _onWndInitDone creates a new one.
            if (null != _m_wGUIWndGuildLanguageSelectionGrid)
            {
                _m_wGUIWndGuildLanguageSelectionGrid.resetWnd();
            }
            _m_wGUIWndGuildLanguageSelectionGrid = null;
        }

        #region widget_event

        private void OnClickBtnClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickBtnSure(GameObject _go)
        {
            // Only a president reaches the server from here; anyone else just raises the message
            // with the key.
            if(Singleton<GuildMgr>.instance.IsPresident())
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_026_GuildLangUpdate(_m_wSelectLanguageKey);
            }
            else
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, _m_wSelectLanguageKey);
            }
            hideWnd();
        }

        /// <summary>
        /// Nothing checks the key; Sure sends whatever was stored last.
        /// </summary>
        public void SetLanguage(string _language)
        {
            _m_wSelectLanguageKey = _language;
        }
        #endregion
    }
}
