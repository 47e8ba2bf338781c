/*
 * Shows the details of one building in a window on the addition layer: its icon, name, description
 * and level progress, plus the upgrade info grid and that grid's column headings. _onWndInitDone
 * creates the icon wrapper and the grid from the view and wires the close button. The other
 * lifecycle hooks pass hide, reset, show and discard on to those two objects. showInfoWnd is the
 * entry point, and it also picks a per-type info handler from the building type.
 */
using UnityEngine.UI;
using GarvaFen;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GuiWndBuildingInfo : SLGBasicUIWnd<GuiWndBuildingInfo,GuiMonoBuildingInfo>
    {
        public GuiWndBuildingInfo()
            : base(EALUIWndLayer.ADDITION)
        {

        }

        private GuiWndBuildingInfoGird listGird;
        private WCGGuiWndSprite buildingIcon;

        /// <summary>
        /// Handler chosen by getInterFace for the building most recently shown.
        /// </summary>
        private _BuildingInfoWndInterface currentInterFace;
           #region override

        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoBuildingInfo.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoBuildingInfo.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onDiscard()
        {
            // Discard releases the icon and the grid and nulls both, so later hooks skip them
            // through their null checks.
            if (null != buildingIcon)
            {
                buildingIcon.discard();
                buildingIcon = null;
            }

            if (null != listGird)
            {
                listGird.discard();
            }
            listGird = null;
        }

        protected override void _onHideWnd()
        {
            if (null != listGird)
            {
                listGird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (null != buildingIcon)
            {
                // Reset only drops the icon texture and keeps the wrapper for the next showing.
                buildingIcon.discardTexture();
            }

            if (null != listGird)
            {
                listGird.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (null != listGird)
            {
                listGird.moveToTop();
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            buildingIcon = new WCGGuiWndSprite(wnd.buildingIcon);
            listGird = new GuiWndBuildingInfoGird(wnd.infoGrid);

            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
        }

        #endregion

        public void showInfoWnd(BaseBuildingModel info)
        {
            // Showing comes before filling: initWnd uses wnd and buildingIcon without null checks,
            // so they must exist once showWnd returns.
            showWnd();
            initWnd(info);
        }

        private void initWnd(BaseBuildingModel info)
        {
            buildingIcon.setTexture(info.GetIcon());
            ALUGUICommon.setLabelTxt(wnd.buildingName, SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.buildingDes, SLGLanguageSqlite.instance.GetLanguage(info.RefData.BuildingDes));
            // Progress appears both as text and as a ratio: level 5 of 20 shows 5/20 and sets the
            // slider scale to 0.25.
            ALUGUICommon.setLabelTxt(wnd.levelProgress, info.Level + "/" + info.RefData.MaxLevel);
            ALUGUICommon.setSliderScale(wnd.levelSlider, info.Level * 1.0f / info.RefData.MaxLevel);

            if (null != listGird)
            {
                // The grid is shown before its data is set.
                listGird.showWnd();
                listGird.initData(info);
            }
            //根据类型调用interface
            getInterFace(info);

            // One heading per upgrade info key. titleTxtList is indexed in step with titleGoList,
            // so it needs at least as many entries. Spare heading slots are hidden, and keys
            // beyond the slot count are not shown.
            for (int i = 0; i < wnd.titleGoList.Length; ++i)
            {
                Text txt = wnd.titleTxtList[i];
                if (i < info.RefData.UpgradeInfoKeyLength)
                {
                    ALUGUICommon.setGameObjEnable(wnd.titleGoList[i], true);
                    ALUGUICommon.setLabelTxt(txt,
                        SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeInfoKey(i)));
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.titleGoList[i], false);
                }
            }
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            // Closing also hides the shared resources window.
            hideWnd();
            GGUIWndResources.instance.hideWnd();
        }

        private void getInterFace(BaseBuildingModel info)
        {
            // Resource producers share one handler and both barracks kinds share another;
            // institute, ordnance, pet school and forge all use the ordnance handler. A new
            // handler object is created on every call.
            switch (info.RefData.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    currentInterFace = new GuiWndResourcesBuildingInfoItem();
                    break;
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                    currentInterFace = new GuiWndSoldiersBuildingInfoItem();
                    break;
                case EnumBuildingType.Hospital:
                    currentInterFace = new GuiWndHospitalBuildingInfoItem();
                    break;
                case EnumBuildingType.Institute:
                case EnumBuildingType.Ordnance:
                case EnumBuildingType.PetSchool:
                case EnumBuildingType.Froge:
                    currentInterFace = new GuiWndOrdnanceBuildingInfoItem();
                    break;
                case EnumBuildingType.Warehouse:
                    currentInterFace=new GuiWndWarehouseBuildingInfoItem();
                    break;
                case EnumBuildingType.CityWall:
                    currentInterFace = new GuiWndCityWallBuildingInfoItem();
                    break;
                case EnumBuildingType.Castle:
                    currentInterFace=new GuiWndCastleBuildingInfoItem();
                    break;
            }
        }
    }

}
