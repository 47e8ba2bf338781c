/*
 * Drives one cell of a player head-icon picker grid. _onWndInitDone wraps the cell's icon and
 * quality images in sprite helpers and wires the select button, so it must run before SetItemInfo,
 * which uses those helpers. SetItemInfo loads the icon and quality-frame textures from a model and
 * grays the icon when it is locked. A click passes the stored id and index back to the owning grid
 * through itemSelectCallback.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using UnityEngine;

    public class GUIWndPlayerIconSelectItem : _ATALUGUIBasicGridItemWnd<GUIMonoPlayerIconSelectItem>
    {
        private WCGGuiWndSprite headIcon;
        private WCGGuiWndSprite headQuality;
        /// <summary>
        /// Id of the icon record this cell shows, as given by SetItemInfo; it is sent back on
        /// click.
        /// </summary>
        private int requireId;
        /// <summary>
        /// Position of this cell in the grid's sorted list, also sent back on click.
        /// </summary>
        private int index;
        /// <summary>
        /// Receives (requireId, index); the grid sets this when it creates the cell.
        /// </summary>
        public Action<int, int> itemSelectCallback;

        public GUIWndPlayerIconSelectItem(GUIMonoPlayerIconSelectItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (this.headIcon != null)
            {
                this.headIcon.discard();
            }
            this.headIcon = null;
            if (this.headQuality != null)
            {
                this.headQuality.discard();
                this.headQuality = null;
            }
            this.itemSelectCallback = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (this.headIcon != null)
            {
                // Reset frees the loaded textures but keeps the sprite wrappers, so the cell can
                // be filled again later.
                this.headIcon.discardTexture();
            }
            if (this.headQuality != null)
            {
                this.headQuality.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != base.wnd)
            {
                this.headIcon = new WCGGuiWndSprite(base.wnd.icon);
                this.headQuality = new WCGGuiWndSprite(base.wnd.qualityImg);
                ALUGUICommon.combineBtnClick(base.wnd.selBtn, new Action<GameObject>(this._onClickSelBtn));
            }
        }

        public void SetItemInfo(PlayerHeadIconModel model, int _index)
        {
            this.index = _index;
            this.requireId = model.RefData.Id;
            WCGGuiWndSprite headIcon = this.headIcon;
            // MasterIcon is nullable, and .Value throws if a record has no icon.
            int mainId = model.RefData.MasterIcon.Value.MainId;
            RefData.StructCommonResource? masterIcon = model.RefData.MasterIcon;
            headIcon.setTexture(mainId, masterIcon.Value.SubId);
            // The frame colour comes from the quality of the item keyed by the record's HeroId,
            // not from the icon record.
            RefData.Item storaged = RefData.ItemTable.ItemsByKey(model.RefData.HeroId);
            WCGGuiWndSprite headQuality = this.headQuality;
            RefData.StructGuildFlag itemFrameTexture = Singleton<ItemMgr>.instance.GetItemFrameTexture(storaged.Quality);
            int mainId2 = itemFrameTexture.MainId;
            RefData.StructGuildFlag flag2 = Singleton<ItemMgr>.instance.GetItemFrameTexture(storaged.Quality);
            headQuality.setTexture(mainId2, flag2.SubId);
            // Both branches set the gray state, so a cell filled again with another model does not
            // keep the previous look.
            if (model.IsUnLock)
            {
                SLGGameCommonInfo.disgrayImage(base.wnd.icon);
            }
            else
            {
                SLGGameCommonInfo.grayImage(base.wnd.icon);
            }
        }

        public void SetItemSel(bool isVisible)
        {
            ALUGUICommon.setGameObjEnable(base.wnd.selectGo, isVisible);
        }

        private void _onClickSelBtn(GameObject go)
        {
            // A click before the grid assigns the callback, or after discard clears it, does
            // nothing.
            if (this.itemSelectCallback != null)
            {
                this.itemSelectCallback(this.requireId, this.index);
            }
        }
    }
}
