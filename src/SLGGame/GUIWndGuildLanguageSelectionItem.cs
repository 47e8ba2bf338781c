/*
 * Drives one row of the guild language list. SetLanguage stores the row's language key and index,
 * shows the localized text, and alternates the background. A click on the row's toggle writes that
 * key and index into the selection window. RefreshSelect turns the toggle on for the row the grid
 * finds already selected, and pushes its key to the window.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndGuildLanguageSelectionItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildLanguageSelectionItem>
    {
        /// <summary>
        /// Zero-based row index, compared with the selection window's curSelectIndex to tell
        /// whether this row is the chosen one.
        /// </summary>
        int _m_wCurSelectIndex;
        string languageKey;
        public GUIWndGuildLanguageSelectionItem(GUIMonoGuildLanguageSelectionItem _wnd, ToggleGroup _group) : base(_wnd)
        {
            languageKey = string.Empty;
            // Joining the shared group lets Unity turn the other rows off when this one turns on.
            if (null != wnd.tgSelect)
            {
                wnd.tgSelect.group = _group;
            }
        }

        #region implement abstract methods

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.tgSelect.gameObject, OnClickTgSelect);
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

        }
        #endregion

        void OnClickTgSelect(GameObject _go)
        {
            // Clicking the row that is already selected sets its toggle back on and returns
            // without touching the window.
            if (GUIWndGuildLanguageSelection.instance.curSelectIndex == _m_wCurSelectIndex)
            {
                wnd.tgSelect.isOn = true;
                return;
            }
            // 修改当前选择联盟语言
            if (null != wnd.txtLanguage)
            {
                // The window is updated only when the row has a text label; the key is written
                // first, then the index.
                GUIWndGuildLanguageSelection.instance.SetLanguage(languageKey);
                GUIWndGuildLanguageSelection.instance.curSelectIndex = _m_wCurSelectIndex;
            }
        }

        public void SetLanguage(string _language, int _index)
        {
            languageKey = _language;
            ALUGUICommon.setLabelTxt(wnd.txtLanguage, SLGLanguageSqlite.instance.GetLanguage(languageKey));
            _m_wCurSelectIndex = _index;
            if (null != wnd.tgSelect)
            {
                // Every fill starts with the toggle off; RefreshSelect turns the matching row on
                // afterwards.
                wnd.tgSelect.isOn = false;
            }
            // Even indices show imgBg1 and odd ones imgBg2. For example, index 3 gives 3 % 2 = 1,
            // so imgBg2 is shown.
            ALUGUICommon.setGameObjEnable(wnd.imgBg1, _index % 2 == 0);
            ALUGUICommon.setGameObjEnable(wnd.imgBg2, _index % 2 != 0);
        }

        public void RefreshSelect()
        {
            if (null != wnd.tgSelect)
            {
                wnd.tgSelect.isOn = true;
                if (null != wnd.txtLanguage)
                {
                    GUIWndGuildLanguageSelection.instance.SetLanguage(languageKey);
                }
            }
        }
    }
}
