/*
 * Builds a scrolling grid with one row of upgrade data for each level of a building. initData
 * stores the building model and picks a per-type formatter through getItemByType. It then looks up
 * an upgrade id for each level from 1 to MaxLevel and fetches that level's flatbuffer row from the
 * table for the building type. refreshAllItem sizes the grid, after which the base grid calls
 * _refreshItemwnd for each item index to pass the formatter and row to each item window. On the
 * next frame, SetRate scrolls toward the building's current level.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;
using Google.FlatBuffers;

namespace SLGGame
{
    public class GuiWndBuildingInfoGird : _AALUGUIBasicGridSubWnd<GuiMonoBuildingInfoItem, GuiMonoBuildingInfoGrid, GuiWndBuildingInfoItem>
    {

        /// <summary>
        /// Holds one row per level whose lookup succeeded, in ascending level order; it is created
        /// in _onWndInitDone, so initData must not run before that.
        /// </summary>
        List<IFlatbufferObject> infoList;
        BaseBuildingModel info;
        /// <summary>
        /// Cached copy of infoList.Count, set by refreshAllItem and used to bound item indices in
        /// _refreshItemwnd.
        /// </summary>
        int count;
        /// <summary>
        /// Per-type formatter handed to every item; only getItemByType assigns it, so for a type it
        /// does not list, it keeps its previous value (null at first).
        /// </summary>
        _BuildingInfoWndInterface currentInterFace;
        public GuiWndBuildingInfoGird(GuiMonoBuildingInfoGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndBuildingInfoItem _createItemWnd(GuiMonoBuildingInfoItem _itemMono)
        {
            return new GuiWndBuildingInfoItem(_itemMono);
        }
        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            infoList = new List<IFlatbufferObject>();
        }

        protected override void _refreshItemwnd(GuiWndBuildingInfoItem _itemWnd, int _itemIdx)
        {
            if (null == infoList)
                return;
            // Indices at or past the cached count have no row, so the item is left as it was.
            if (_itemIdx >= count)
            {
                return;
            }
            IFlatbufferObject temp = null;
            temp = infoList[_itemIdx];

            // The formatter must be set before setItemInfo, because setItemInfo uses it to fill
            // the content text slots.
            _itemWnd.setCurrentItemInfo(currentInterFace);
            _itemWnd.setItemInfo(info, temp, _itemIdx);
        }
        public void initData(BaseBuildingModel _info)
        {
            info = _info;
            getItemByType();
            infoList.Clear();
            // Levels whose row lookup returns null are skipped, so each later row moves down one
            // index and its index no longer equals level minus one.
            for (int i = 1; i <= info.RefData.MaxLevel; i++)
            {
                int id = CityBuildModel.instance.GetBuildingUpgradeId(info.RefData.Id, i);
                var temp = getBuildingByType(info, id);
                if (null != temp)
                {
                    infoList.Add(temp);
                }
            }


            refreshAllItem();
            // Scrolling is queued for a later frame through the task manager instead of running
            // right after refreshAllItem.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
            {
                SetRate();
            }));
        }

        void SetRate()
        {
            if (null == info)
                return;
            // Level 0 or an empty list leaves the scroll position unchanged, which also avoids
            // dividing by zero.
            if (info.Level != 0 && count != 0)
            {
                // The building's level minus one is divided by the row count: level 5 of 10 rows
                // gives 0.4, level 1 gives 0, and level 10 gives 0.9, which is not above 0.9 and
                // so is used as is.
                float rate = (float)(info.Level - 1) / count;

                if (rate > 0.9f)
                {
                    moveToVerticalRate(1f);
                }
                else
                {
                    moveToVerticalRate((float)(info.Level - 1) / count);
                }
            }
        }
        /// <summary>
        /// Maps the building type to its data table and fetches the row for the upgrade id; types
        /// not listed return null, so initData adds no rows for them.
        /// </summary>
        IFlatbufferObject getBuildingByType(BaseBuildingModel info, int id)
        {
            IFlatbufferObject temp = null;
            switch (info.RefData.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                case EnumBuildingType.Sawmill:
                case EnumBuildingType.Quarry:
                case EnumBuildingType.Smelt:
                case EnumBuildingType.Farm:
                    temp = BuildingResourceTable.BuildingResourcesByKey(id);
                    break;
                case EnumBuildingType.Barracks:
                // Hospital rows come from the soldier table, although getItemByType gives Hospital
                // its own formatter.
                case EnumBuildingType.Hospital:
                case EnumBuildingType.MagicBarracks:
                    temp = BuildingSoldiersTable.BuildingSoldierssByKey(id);
                    break;
                case EnumBuildingType.Institute:
                case EnumBuildingType.Ordnance:
                case EnumBuildingType.PetSchool:
                case EnumBuildingType.Froge:
                    temp = BuildingScienceTable.BuildingSciencesByKey(id);
                    break;
                case EnumBuildingType.Warehouse:
                    temp = BuildingWarehouseTable.BuildingWarehousesByKey(id);
                    break;
                case EnumBuildingType.CityWall:
                    temp = WallDocTable.WallDocsByKey(id);
                    break;
                case EnumBuildingType.Castle:
                    temp = BuildingCastleTable.BuildingCastlesByKey(id);
                    break;
                case EnumBuildingType.InsightEye:
                    temp = BuildingScoutTable.BuildingScoutsByKey(id);
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Chooses the formatter that writes the text of each row, with one formatter class for
        /// each group of building types.
        /// </summary>
        void getItemByType()
        {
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
                    currentInterFace = new GuiWndWarehouseBuildingInfoItem();
                    break;
                case EnumBuildingType.CityWall:
                    currentInterFace = new GuiWndCityWallBuildingInfoItem();
                    break;
                case EnumBuildingType.Castle:
                    currentInterFace = new GuiWndCastleBuildingInfoItem();
                    break;
                case EnumBuildingType.InsightEye:
                    currentInterFace = new GuiWndInsightEyeBuildingInfoItem();
                    break;
            }
        }
        void refreshAllItem()
        {
            // The count is cached before setItemCount, so it is already up to date when the grid
            // asks for items.
            count = infoList.Count;
            if (null == infoList)
            {
                setItemCount(0);
            }
            else
            {
                setItemCount(count);
            }
        }
    }
}
