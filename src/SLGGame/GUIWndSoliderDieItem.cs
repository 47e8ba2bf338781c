/*
 * A single row of a soldier death list, showing a soldier type's localized name and a count. All
 * lifecycle hooks are empty, so the row keeps no state of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndSoliderDieItem : _ATALBasicUISubWnd<GUIMonoSoliderDieItem>
    {
        
        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="_wnd"></param>
        public GUIWndSoliderDieItem(GUIMonoSoliderDieItem _wnd) : base(_wnd) { }
        
        #region Parent Methods

        protected override void _onWndInitDone()
        {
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
        
        /// <summary>
        ///     设置士兵信息
        /// </summary>
        /// <param name="_soliderID"></param>
        /// <param name="_soilderNum"></param>
        public void SetSoilderInfo(int _soliderID, int _soilderNum)
        {
            // The name comes from the ActorTable entry for _soliderID, passed through the language
            // table. The count is written exactly as given.
            Actor _temActor = ActorTable.ActorsByKey(_soliderID);
            ALUGUICommon.setLabelTxt(wnd.txtSoliderName, SLGLanguageSqlite.instance.GetLanguage(_temActor.Name));
            ALUGUICommon.setLabelTxt(wnd.txtSoliderNum, _soilderNum);
        }
    }
}
