/*
 * Sub-window for one activity task box. SetData stores the box, shows the closed, opened or
 * claimed visual to match its state, and writes the needed activity value. A click passes this
 * item to the owner's delegate, so the owner can read box.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndTaskBoxItem : _ATALBasicUISubWnd<GUIMonoTaskBoxItem>
    {
        /// <summary>
        /// The owner sets this; clicks do nothing while it is null.
        /// </summary>
        public Action<GUIWndTaskBoxItem> _m_dClickItemDelegate;

        /// <summary>
        /// The box from the last non-null SetData call.
        /// </summary>
        public ActivityTaskBox box;

        public GUIWndTaskBoxItem(GUIMonoTaskBoxItem _wnd)
            :base(_wnd)
        {}

        protected override void _onWndInitDone()
        {
           ALUGUICommon.combineBtnClick( wnd.btnClick, x => OnClickBox(x));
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

        private void OnClickBox( UnityEngine.GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }

        public void SetData(ActivityTaskBox _box)
        {
            if (_box == null)
            {
                // A null box leaves the previous box and visuals in place.
                return;
            }

            box = _box;

            // Each visual is shown only for its own state: UnReach shows the closed box, Reach the
            // opened one, Recieved the claimed mark.
            ALUGUICommon.setGameObjEnable(wnd.goUnopenBox, _box.state == TaskStatusType.UnReach);
            ALUGUICommon.setGameObjEnable(wnd.goOpenedBox, _box.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.goAchieve, _box.state == TaskStatusType.Recieved);

            ALUGUICommon.setLabelTxt(wnd.txtActivity, _box.refData.NeedActivity);
        }
    }
}
