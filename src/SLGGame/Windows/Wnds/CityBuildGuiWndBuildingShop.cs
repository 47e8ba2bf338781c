/*
 * OpenWnd looks up the building's attribute type to pick the tab, remembers the building as the
 * guide target, and then shows the window. _onShowWnd and every tab click both end in _refreshTag,
 * which lights the chosen tab's check mark and reloads the grid for that type and guide. The tab
 * and guide persist across hide and show, so showing the window again reopens the last tab.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑商店：按建筑属性分页列出可建造的建筑，点击建筑后回到主城放置
    /// 第i个分页对应第i个建筑属性类型
    /// </summary>
    public class CityBuildGuiWndBuildingShop : SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>
    {
        private CityBuildGuiWndBuildingShopGird _m_wShopGrid;
        //当前分页
        private int _m_iCurTag;
        //引导的建筑id，-1为无引导
        private int _m_iGuideId;

        public CityBuildGuiWndBuildingShop()
            : base(EALUIWndLayer.NORMAL)
        {
            _m_iCurTag = 0;
            _m_iGuideId = -1;
        }

        protected override string _monoAssetPath
        {
            get { return CityBuildGuiMonoBuildingShop.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return CityBuildGuiMonoBuildingShop.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            _m_wShopGrid = new CityBuildGuiWndBuildingShopGird(wnd.buildingShopGrid);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickClose);
            for (int i = 0; i < wnd.tagBtnArray.Length; i++)
            {
                // Copies i so each lambda keeps its own tab; capturing i directly would give every
                // button the final value, tagBtnArray.Length.
                int _t_tag = i;
                // A tab click clears the guide by passing -1.
                ALUGUICommon.combineBtnClick(wnd.tagBtnArray[i], (_go) => _selectTag(_t_tag, -1));
            }
        }

        protected override void _onShowWnd()
        {
            _refreshTag();
        }

        protected override void _onHideWnd()
        {
            // Hides the grid together with the window.
            if (null != _m_wShopGrid)
                _m_wShopGrid.hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wShopGrid)
                _m_wShopGrid.discard();
            _m_wShopGrid = null;
        }

        /// <summary>
        /// 打开建筑商店，切到该建筑所属的分页并引导到它
        /// </summary>
        public void OpenWnd(int _buildingRefId)
        {
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_buildingRefId);
            // For example, a building whose attribute type has value 2 opens on the third tab.
            _m_iCurTag = (int)_t_ref.BuildAttributeType;
            _m_iGuideId = _buildingRefId;
            showWnd();
        }

        private void _selectTag(int _tag, int _guideId)
        {
            _m_iCurTag = _tag;
            _m_iGuideId = _guideId;
            _refreshTag();
        }

        private void _refreshTag()
        {
            if (null == wnd)
                return;

            // Exactly one check mark is on when the tab lies within the array's range, and none is
            // on otherwise.
            for (int i = 0; i < wnd.tagBtnCheckArray.Length; i++)
                ALUGUICommon.setGameObjEnable(wnd.tagBtnCheckArray[i], i == _m_iCurTag);
            _m_wShopGrid.initWnd((EnumBuildAttributeType)_m_iCurTag, _m_iGuideId);
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
