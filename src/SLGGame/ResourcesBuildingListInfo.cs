/*
 * Fills the resource-property rows of two building windows, the building list and the upgrade
 * window, for a resource-producing building. Both overloads follow one flow: pick the next level
 * clamped to the maximum, look up the upgrade rows for the current and next level through
 * CityBuildModel and BuildingResourceTable, then show one UI row per upgrade description and hide
 * the rest. Row 0 shows hourly production and the other rows show capacity, each with a "+" gain
 * toward the next level. The two overloads differ only in whether a capacity value appears for a
 * building at level 0.
 */
namespace SLGGame
{
    using SLGGame.RefData;
    using UnityEngine;
    using UnityEngine.UI;

    public class ResourcesBuildingListInfo : _BuildingPropertyInfoInterface
    {
        /// <summary>
        /// Sets the base type field so this instance reports the BuildingResource property layout.
        /// </summary>
        public ResourcesBuildingListInfo() => 
            base.type = BuildingPropertyType.BuildingResource;

        /// <summary>
        /// Building list version. A building at level 0 shows its level 1 values with no gain, and
        /// here its capacity rows still show a value.
        /// </summary>
        public override void SetBuildingPropertyInfo(BaseBuildingModel info, GuiMonoBuildingList wnd)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);
            // Next level is 1 for a building at level 0, otherwise one above the current level,
            // clamped to MaxLevel: Level 3 with MaxLevel 10 gives 4, while Level 10 gives 11 and
            // is clamped back to 10.
            int nextLevel = (info.Level <= 0) ? 1 : (info.Level + 1);
            nextLevel = (nextLevel >= info.RefData.MaxLevel) ? info.RefData.MaxLevel : nextLevel;
            BuildingResource nextResource = BuildingResourceTable.BuildingResourcesByKey(Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, nextLevel));
            // The row count comes from propertyTxtName, and propertyItemGo, propertyTxt_1 and
            // propertyTxt_2 are read with the same index, so each must be at least as long.
            for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
            {
                GameObject gameObj = wnd.info.propertyItemGo[i];
                Text label = wnd.info.propertyTxtName[i];
                Text currentLabel = wnd.info.propertyTxt_1[i];
                Text deltaLabel = wnd.info.propertyTxt_2[i];
                // Only as many rows are shown as the building has upgrade descriptions; the else
                // branch disables the extra rows.
                if (i < info.RefData.UpgradeDesLength)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, true);
                    GarvaFen.ALUGUICommon.setLabelTxt(label, SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeDes(i)));
                    int id = 1;
                    // A building at level 0 reads its level 1 row, so its current values match
                    // what the first build gives.
                    if (info.Level <= 0)
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, 1);
                    }
                    else
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
                    }
                    BuildingResource currentResource = BuildingResourceTable.BuildingResourcesByKey(id);
                    string currentText = string.Empty;
                    string deltaText = string.Empty;
                    if (i == 0)
                    {
                        // Speed is scaled by 3600 and truncated toward zero: a ProductionSpeed of
                        // 0.5 shows as 1800.
                        int nextPerHour = (int) (nextResource.ProductionSpeed * 3600f);
                        int currentPerHour = (int) (currentResource.ProductionSpeed * 3600f);
                        currentText = currentPerHour.ToString();
                        // The gain appears only for a building above level 0 and below MaxLevel.
                        // At level 0 both lookups resolve to level 1, and at MaxLevel the next
                        // level is clamped to the current one, so either way the difference would
                        // be zero.
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            deltaText = "+" + (nextPerHour - currentPerHour).ToString();
                        }
                    }
                    else if (info.Level < info.RefData.MaxLevel)
                    {
                        // In this window capacity also shows for a building at level 0 (its level
                        // 1 capacity), but rows after row 0 stay blank at MaxLevel.
                        currentText = currentResource.Capacity.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            deltaText = "+" + (nextResource.Capacity - currentResource.Capacity).ToString();
                        }
                    }
                    // Both labels are written on every shown row, so an empty string clears text
                    // left by an earlier building.
                    GarvaFen.ALUGUICommon.setLabelTxt(currentLabel, currentText);
                    GarvaFen.ALUGUICommon.setLabelTxt(deltaLabel, deltaText);
                }
                else
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, false);
                }
            }
        }

        /// <summary>
        /// Upgrade window version. It is the same as the list version except that capacity rows
        /// stay blank for a building at level 0 as well as at MaxLevel.
        /// </summary>
        public override void SetBuildingPropertyInfo(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);
            int nextLevel = (info.Level <= 0) ? 1 : (info.Level + 1);
            nextLevel = (nextLevel >= info.RefData.MaxLevel) ? info.RefData.MaxLevel : nextLevel;
            BuildingResource nextResource = BuildingResourceTable.BuildingResourcesByKey(Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, nextLevel));
            for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
            {
                GameObject gameObj = wnd.info.propertyItemGo[i];
                Text label = wnd.info.propertyTxtName[i];
                Text currentLabel = wnd.info.propertyTxt_1[i];
                Text deltaLabel = wnd.info.propertyTxt_2[i];
                if (i < info.RefData.UpgradeDesLength)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, true);
                    GarvaFen.ALUGUICommon.setLabelTxt(label, SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeDes(i)));
                    int id = 1;
                    if (info.Level <= 0)
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, 1);
                    }
                    else
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
                    }
                    BuildingResource currentResource = BuildingResourceTable.BuildingResourcesByKey(id);
                    string currentText = string.Empty;
                    string deltaText = string.Empty;
                    if (i == 0)
                    {
                        int nextPerHour = (int) (nextResource.ProductionSpeed * 3600f);
                        int currentPerHour = (int) (currentResource.ProductionSpeed * 3600f);
                        currentText = currentPerHour.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            deltaText = "+" + (nextPerHour - currentPerHour).ToString();
                        }
                    }
                    else if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                    {
                        // Capacity and its gain are shown only for a building above level 0 and
                        // below MaxLevel.
                        currentText = currentResource.Capacity.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            deltaText = "+" + (nextResource.Capacity - currentResource.Capacity).ToString();
                        }
                    }
                    GarvaFen.ALUGUICommon.setLabelTxt(currentLabel, currentText);
                    GarvaFen.ALUGUICommon.setLabelTxt(deltaLabel, deltaText);
                }
                else
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, false);
                }
            }
        }
    }
}
