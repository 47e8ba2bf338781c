/*
 * Shows one selectable apparatus cell, made up of an icon, a quality frame and an "upgrading"
 * marker. _onWndInitDone wraps the sprites and hooks the toggle, and InitIconItem then fills them
 * from the model's actor row and keeps the model. When the toggle turns on, toggleChangeEvent gets
 * that model. _onReset frees only the textures so the wrappers can be reused; _onDiscard releases
 * the wrappers, the toggle listeners and the subscriber.
 */
using GarvaFen;
using SLGGame.RefData;
using System;

namespace SLGGame
{
    public class GUIWndApparatusItem : _ATALBasicUISubWnd<GUIMonoApparatusItem>
    {
        private WCGGuiWndSprite apparatusIcon;
        private WCGGuiWndSprite apparatusQuality;
        private ApparatusItemModel itemInfo;
        public Action<ApparatusItemModel> toggleChangeEvent;

        public GUIWndApparatusItem(GUIMonoApparatusItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != this.wnd)
            {
                this.apparatusIcon = new WCGGuiWndSprite(base.wnd.icon);
                this.apparatusQuality = new WCGGuiWndSprite(base.wnd.frame);
                base.wnd.itemToggle.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this._onValueChanged));
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (this.apparatusIcon != null)
            {
                this.apparatusIcon.discardTexture();
            }
            if (this.apparatusQuality != null)
            {
                this.apparatusQuality.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (this.apparatusIcon != null)
            {
                this.apparatusIcon.discard();
            }
            if (this.apparatusQuality != null)
            {
                this.apparatusQuality.discard();
            }
            // This removes every listener on the toggle, not just the one added in _onWndInitDone.
            base.wnd.itemToggle.onValueChanged.RemoveAllListeners();
            this.apparatusIcon = null;
            this.apparatusQuality = null;
            this.toggleChangeEvent = null;
        }

        public void InitIconItem(ApparatusItemModel info)
        {
            this.itemInfo = info;
            Actor actor = ActorTable.ActorsByKey(info.RefData.ActorId);
            // The icon comes from the Actor row named by the apparatus's ActorId; Icon is read
            // through .Value, so that row must have an icon.
            RefIcon.SetIcon(this.apparatusIcon, actor.Icon.Value.MainId, actor.Icon.Value.SubId);
            RefIcon.SetIconQuality(this.apparatusQuality, info.RefData.AppQuality);
            ALUGUICommon.setGameObjEnable(base.wnd.doingGo, info.IsUpgrade);
        }

        /// <summary>
        /// Unity's Toggle invokes onValueChanged when isOn changes, so setting true here can raise
        /// toggleChangeEvent.
        /// </summary>
        public void SetToggleItem(bool isOn)
        {
            base.wnd.itemToggle.isOn = isOn;
        }

        private void _onValueChanged(bool _value)
        {
            // Only the change to on is reported, so a switch within a group reports just the newly
            // selected item.
            if (_value && this.toggleChangeEvent != null)
            {
                this.toggleChangeEvent(this.itemInfo);
            }
        }
    }
}
