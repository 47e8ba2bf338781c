/*
 * Lists the managing buildings the city has and keeps one of them selected. InitData asks the city
 * model for one building of each type in MANAGE_BUILDING_TYPES, keeps the ones that exist in that
 * order, sizes the grid to them, and selects the building whose uid was asked for, or else the
 * first. Selecting, whether from InitData or an item click, stores the uid, redraws every item so
 * only that one is marked, then passes the building to itemCallback.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面左边的建筑列表：兵营、魔法兵营、医院、学院、兵器工厂、占星台中城内已有的各一座。
    /// 点一座建筑（或打开时选中的那座）通过 itemCallback 交给界面显示它的页。
    /// </summary>
    public class GuiWndSoliderManageGird
        : GarvaFen._AALUGUIBasicGridSubWnd<GuiMonoSoliderManageItem, GuiMonoSoliderManageGrid, GuiWndSoliderManageItem>
    {
        /// <summary>
        /// This order is the order of the rows; a type the city lacks is skipped, not left blank.
        /// </summary>
        private static readonly EnumBuildingType[] MANAGE_BUILDING_TYPES =
        {
            EnumBuildingType.Barracks, EnumBuildingType.MagicBarracks, EnumBuildingType.Hospital,
            EnumBuildingType.Institute, EnumBuildingType.Ordnance, EnumBuildingType.PetSchool
        };

        public Action<BaseBuildingModel> itemCallback;
        private List<BaseBuildingModel> _m_lInfo = new List<BaseBuildingModel>();
        /// <summary>
        /// Compared with each row's building uid to mark the selection; it is 0 until the first
        /// selection.
        /// </summary>
        private long _m_selectUid;

        public GuiWndSoliderManageGird(GuiMonoSoliderManageGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndSoliderManageItem _createItemWnd(GuiMonoSoliderManageItem _itemMono)
        {
            GuiWndSoliderManageItem _t_item = new GuiWndSoliderManageItem(_itemMono);
            _t_item.clickCallback = _onClickItem;
            return _t_item;
        }

        protected override void _refreshItemwnd(GuiWndSoliderManageItem _itemWnd, int _itemIdx)
        {
            // Indices outside the current list leave the item untouched.
            if (_itemIdx < 0 || _itemIdx >= _m_lInfo.Count)
                return;
            BaseBuildingModel _t_info = _m_lInfo[_itemIdx];
            _itemWnd.setItemInfo(_t_info, _t_info.BuildingUid == _m_selectUid);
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
            // Dropping the callback stops a discarded grid from notifying its owner.
            itemCallback = null;
            _m_lInfo.Clear();
        }

        /// <summary>
        /// 列出建筑并选中 _uid 那座（没有时选第一座），选中的建筑交给 _callback
        /// </summary>
        public void InitData(Action<BaseBuildingModel> _callback, long _uid)
        {
            itemCallback = _callback;
            _m_lInfo.Clear();
            for (int i = 0; i < MANAGE_BUILDING_TYPES.Length; i++)
            {
                BaseBuildingModel _t_info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(MANAGE_BUILDING_TYPES[i]);
                if (null != _t_info)
                    _m_lInfo.Add(_t_info);
            }
            setItemCount(_m_lInfo.Count);
            // With no buildings there is nothing to select, and the callback is not called.
            if (_m_lInfo.Count == 0)
                return;

            // Defaults to the first row; for example, asking for a uid that is not in the list
            // selects the barracks if the city has one.
            BaseBuildingModel _t_select = _m_lInfo[0];
            for (int i = 0; i < _m_lInfo.Count; i++)
            {
                if (_m_lInfo[i].BuildingUid == _uid)
                {
                    _t_select = _m_lInfo[i];
                    break;
                }
            }
            // Goes through the click path so the owner receives the initial selection like any
            // click.
            _onClickItem(_t_select);
        }

        public void RefreshItem()
        {
            refreshAllItem(_refreshItemwnd);
        }

        /// <summary>
        /// 每秒：各行的倒计时与进度
        /// </summary>
        public void update()
        {
            // Each item refreshes itself; the list data is not re-read here.
            refreshAllItem((_item, _idx) => _item.update());
        }

        private void _onClickItem(BaseBuildingModel _info)
        {
            if (null == _info)
                return;
            _m_selectUid = _info.BuildingUid;
            // All items are redrawn because the previously selected row must lose its mark.
            refreshAllItem(_refreshItemwnd);
            if (null != itemCallback)
                itemCallback(_info);
        }
    }
}
