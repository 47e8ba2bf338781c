/*
 * Drives one hero-manual grid cell. On init it wraps the cell's item slot and its three sprite
 * images, each only when the mono references it, and binds the cell's button to raise
 * _m_dClickItemDelegate with the last entry given to SetData. SetData fills the item slot with a
 * quality-colored name and grays it when the player lacks the hero. It also sets the army-type and
 * camp sprites and the level background, all looked up in the actor table by the entry's ids.
 * _onReset only releases textures, while _onDiscard discards the wrappers and nulls the fields.
 */
namespace SLGGame
{
    using GarvaFen;
    using SLGGame.RefData;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndHeroManualListItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroManualListItem>
    {
        private GUIWndBackpackItem _m_wItem;
        private WCGGuiWndSprite _m_wSptStyle;
        private WCGGuiWndSprite _m_wSptCamp;
        private WCGGuiWndSprite imgBgLv;

        /// <summary>
        /// Set by the owning grid and invoked from OnClickGo with the stored item, which stays null
        /// until SetData receives a non-null entry.
        /// </summary>
        public Action<ItemReward> _m_dClickItemDelegate;

        private ItemReward item;
        public GUIWndHeroManualListItem(GUIMonoHeroManualListItem _wnd) : base(_wnd)
        {
        }

        public GUIWndBackpackItem HeroChipItem
        {
            get { return this._m_wItem; }
        }

        protected override void _onWndInitDone()
        {
            // Each wrapper exists only if its mono reference does, which is why every later use of
            // these fields checks for null first.
            if (null != wnd.monoItem)
            {
                this._m_wItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            if (null != wnd.imgStyle)
            {
                this._m_wSptStyle = new WCGGuiWndSprite(wnd.imgStyle);
            }
            if (null != wnd.imgCamp)
            {
                this._m_wSptCamp = new WCGGuiWndSprite(wnd.imgCamp);
            }
            if (null != wnd.imgBglv)
            {
                imgBgLv = new WCGGuiWndSprite(this.wnd.imgBglv);
            }
            ALUGUICommon.combineBtnClick(wnd.btnGo, OnClickGo);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            // Only the textures are released here, and the wrappers are kept for reuse; _onDiscard
            // is what discards and nulls them.
            if (this._m_wSptStyle != null)
            {
                this._m_wSptStyle.discardTexture();
            }
            if (this._m_wSptCamp != null)
            {
                this._m_wSptCamp.discardTexture();
            }
            if (this.imgBgLv != null)
            {
                this.imgBgLv.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (this._m_wSptStyle != null)
            {
                this._m_wSptStyle.discard();
            }
            this._m_wSptStyle = null;
            if (this._m_wSptCamp != null)
            {
                this._m_wSptCamp.discard();
            }
            this._m_wSptCamp = null;
            if (this.imgBgLv != null)
            {
                this.imgBgLv.discard();
            }
            this.imgBgLv = null;
            if (this._m_wItem != null)
            {
                this._m_wItem.discard();
                this._m_wItem = null;
            }
        }

        private void OnClickGo(GameObject _go)
        {
            if (this._m_dClickItemDelegate != null)
            {
                this._m_dClickItemDelegate(item);
            }
        }

        public void SetData(ItemReward _item)
        {
            // A null entry returns at once and leaves the stored item and every visual from the
            // previous call unchanged.
            if (_item == null)
            {
                return;
            }
            item = _item;
            if (this._m_wItem != null)
            {
                this._m_wItem.SetItemData(_item, true, false, true);
                // The name text comes from the actor's language key, found through itemRef.Id, and
                // is formatted by the entry's itemQuality.
                this._m_wItem.SetName(SLGGame.TransitionUtil.GetQualityString(_item.itemQuality, SLGLanguageSqlite.instance.getLanguage(ActorTable.ActorsByKey(_item.itemRef.Id).Name)));
                // The slot is grayed when HeroModule.BizHero.IsHaveHero reports that the hero with
                // itemRef.Id is not owned.
                this._m_wItem.ImageGrayItem(!HeroModule.BizHero.IsHaveHero(_item.itemRef.Id));
                this._m_wItem.showWnd();
            }
            // The style, camp and background lookups below use refId, while the name and gray
            // state above use itemRef.Id.
            Actor actor = ActorTable.ActorsByKey(_item.refId);
            if (_m_wSptStyle != null)
            {
                this._m_wSptStyle.setTexture(HeroModule.BizHero.GetArmyTypeSprite(actor.ArmyKindtype));
            }
            if (_m_wSptCamp != null)
            {
                this._m_wSptCamp.setTexture(HeroModule.BizHero.GetCampTypeSprite(actor.ActorCampType));
            }
            if (imgBgLv != null)
            {
                var actorData = ActorTable.ActorsByKey(_item.refId);
                var info = TransitionUtil.GetHeroLvBgTexture(actorData.HeroQuality);
                imgBgLv.setTexture(info.MainId, info.SubId);
                // The background takes the same ownership gray state, applied straight to
                // wnd.imgBglv through ImageGrayItem rather than through the imgBgLv wrapper.
                ImageGrayItem(!HeroModule.BizHero.IsHaveHero(_item.itemRef.Id));
            }
            // The level label shows GeneralTable's current maximum hero level, so it reads the
            // same in every cell.
            ALUGUICommon.setLabelTxt(wnd.txtLevel, GeneralTable.Instance.CurrentMaxHeroLevel);
        }


        /// <summary>
        /// Acts on the mono's background image directly: true grays it and false restores it.
        /// </summary>
        public void ImageGrayItem(bool _gray)
        {
            if (_gray)
            {
                SLGGameCommonInfo.grayImage(wnd.imgBglv);
            }
            else
            {
                SLGGameCommonInfo.disgrayImage(wnd.imgBglv);
            }
        }


    }
}
