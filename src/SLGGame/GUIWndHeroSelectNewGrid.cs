/*
 * Shows a grid of heroes the player can pick from and keeps the picks in step with an IHeroSelect.
 * setItemsList stores the hero list and the selector and sets the cell count. The base grid then
 * calls _createItemWnd for each cell it builds and _refreshItemwnd for each index it shows. Clicks
 * from every item come back to OnClick, which flips the item's selected mark and broadcasts an add
 * or remove message with the hero id, so setItemsList must run before any refresh or click reaches
 * heroSelect.
 */
using GarvaFen;
using System.Collections.Generic;
using static SLGGame.HeroModule;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndHeroSelectNewGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroSelectNewItem, GUIMonoHeroSelectNewGrid, GUIWndHeroSelectNewItem>
    {
        private List<DataHero> _m_lItemDataList;
        private IHeroSelect heroSelect;

        public GUIWndHeroSelectNewGrid(GUIMonoHeroSelectNewGrid _gridMono) : base(_gridMono)
        {
        }

        protected override GUIWndHeroSelectNewItem _createItemWnd(GUIMonoHeroSelectNewItem _itemMono)
        {
            GUIWndHeroSelectNewItem newItem = new GUIWndHeroSelectNewItem(_itemMono);

            // Every item reports clicks through this delegate, so all cells share the one OnClick
            // handler below.
            newItem._m_dClickItemDelegate += OnClick;

            return newItem;
        }

        protected override void _refreshItemwnd(GUIWndHeroSelectNewItem _itemWnd, int _itemIdx)
        {
            // Cells past the end of the data get null, which SetData ignores, and no selection
            // state is set for them.
            if (_itemIdx >= _m_lItemDataList.Count)
            {
                _itemWnd.SetData(null);
                return;
            }

            _itemWnd.SetData(_m_lItemDataList[_itemIdx]);

            // The selected mark comes from heroSelect and not from the item, so a recycled cell
            // shows the state of the hero it now holds.
            _itemWnd.SetSelected(heroSelect.GetSelectedItem(_m_lItemDataList[_itemIdx].hero_id));
        }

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
            if (_m_lItemDataList != null)
            {
                _m_lItemDataList.Clear();
                _m_lItemDataList = null;
            }
        }

        private void OnClick(GUIWndHeroSelectNewItem _item)
        {
            if (_item.HeroData == null)
                return;

            // The item's own selected mark is read as the current state, so a click on a shown
            // mark removes the hero.
            if (_item.wnd.goSelected.activeSelf)
            {
                _item.SetSelected(false);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_SELECTED_DEL, new SlgMsgInt(_item.HeroData.hero_id));
            }
            else
            {
                // Adding is refused with a localized tip once the selector reports the maximum,
                // and refused without a tip when CanSelectHero says no.
                if (heroSelect.IsMaxSelectNum())
                {
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PubHeroMax"));
                    return;
                }

                if (!heroSelect.CanSelectHero(_item.HeroData.hero_id))
                {
                    return;
                }

                _item.SetSelected(true);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, new SlgMsgInt(_item.HeroData.hero_id));
            }
        }

        /// <summary>
        /// 设置列表 (只在初始化或Grid大小变化时使用)
        /// </summary>
        /// <param name="_recordInfoList"></param>
        public void setItemsList(List<DataHero> _recordInfoList, IHeroSelect _heroSelect)
        {
            if (_recordInfoList == null)
                return;

            _m_lItemDataList = _recordInfoList;

            heroSelect = _heroSelect;

            //设置单元格列表
            if (_m_lItemDataList == null)
                setItemCount(0);
            else
                setItemCount(_m_lItemDataList.Count);
        }
    }
}
