namespace SLGGame
{
    using SLGGame.RefData;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Fills the resource-building property rows in the list and upgrade panels. Row 0 is hourly
    /// production and any later row is capacity.
    /// </summary>
    public class ResourcesBuildingListInfo : _BuildingPropertyInfoInterface
    {
        public ResourcesBuildingListInfo() => 
            base.type = BuildingPropertyType.BuildingResource;

        /// <summary>
        /// Each row shows the current value. For levels 1 to MaxLevel-1 it also shows a "+" delta
        /// to the next level. Rows past UpgradeDesLength are hidden.
        /// </summary>
        public override void SetBuildingPropertyInfo(BaseBuildingModel info, GuiMonoBuildingList wnd)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);
            // Next level to compare against, clamped to MaxLevel. Level 0 gives 1, level 4 with
            // max 10 gives 5, and level 10 gives 10.
            int num = (info.Level <= 0) ? 1 : (info.Level + 1);
            num = (num >= info.RefData.MaxLevel) ? info.RefData.MaxLevel : num;
            BuildingResource resourcesByKey = BuildingResourceTable.BuildingResourcesByKey(Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, num));
            for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
            {
                GameObject gameObj = wnd.info.propertyItemGo[i];
                Text label = wnd.info.propertyTxtName[i];
                Text text2 = wnd.info.propertyTxt_1[i];
                Text text3 = wnd.info.propertyTxt_2[i];
                // Only as many rows as the config has upgrade descriptions. The four widget lists
                // are indexed together, so each must be at least as long as propertyTxtName.
                if (i < info.RefData.UpgradeDesLength)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, true);
                    GarvaFen.ALUGUICommon.setLabelTxt(label, SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeDes(i)));
                    int id = 1;
                    // An unbuilt building (level 0 or below) shows level 1 values as its current
                    // values.
                    if (info.Level <= 0)
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, 1);
                    }
                    else
                    {
                        id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
                    }
                    BuildingResource resource2 = BuildingResourceTable.BuildingResourcesByKey(id);
                    string text = string.Empty;
                    string text4 = string.Empty;
                    if (i == 0)
                    {
                        // ProductionSpeed is per second, so times 3600 gives the hourly figure,
                        // truncated. For example, 0.5 becomes 1800.
                        int num6 = (int) (((float) resourcesByKey.ProductionSpeed) * 3600f);
                        int num7 = (int) (((float) resource2.ProductionSpeed) * 3600f);
                        text = num7.ToString();
                        // No delta at max level, where next equals current, or at level 0, where
                        // current already is level 1.
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            text4 = "+" + (num6 - num7).ToString();
                        }
                    }
                    else if (info.Level < info.RefData.MaxLevel)
                    {
                        // At max level the capacity row stays empty. Below it the current capacity
                        // shows, including at level 0.
                        text = resource2.Capacity.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            text4 = "+" + (resourcesByKey.Capacity - resource2.Capacity).ToString();
                        }
                    }
                    // Both labels are always written, so empty strings clear text left from a
                    // previous building.
                    GarvaFen.ALUGUICommon.setLabelTxt(text2, text);
                    GarvaFen.ALUGUICommon.setLabelTxt(text3, text4);
                }
                else
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, false);
                }
            }
        }

        public override void SetBuildingPropertyInfo(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);
            int num = (info.Level <= 0) ? 1 : (info.Level + 1);
            num = (num >= info.RefData.MaxLevel) ? info.RefData.MaxLevel : num;
            BuildingResource resourcesByKey = BuildingResourceTable.BuildingResourcesByKey(Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, num));
            for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
            {
                GameObject gameObj = wnd.info.propertyItemGo[i];
                Text label = wnd.info.propertyTxtName[i];
                Text text2 = wnd.info.propertyTxt_1[i];
                Text text3 = wnd.info.propertyTxt_2[i];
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
                    BuildingResource resource2 = BuildingResourceTable.BuildingResourcesByKey(id);
                    string text = string.Empty;
                    string text4 = string.Empty;
                    if (i == 0)
                    {
                        int num6 = (int) (((float) resourcesByKey.ProductionSpeed) * 3600f);
                        int num7 = (int) (((float) resource2.ProductionSpeed) * 3600f);
                        text = num7.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            text4 = "+" + (num6 - num7).ToString();
                        }
                    }
                    else if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                    {
                        // Here capacity shows only for levels 1 to MaxLevel-1, so level 0 leaves
                        // the row blank, unlike the list panel.
                        text = resource2.Capacity.ToString();
                        if ((info.Level < info.RefData.MaxLevel) && (info.Level > 0))
                        {
                            text4 = "+" + (resourcesByKey.Capacity - resource2.Capacity).ToString();
                        }
                    }
                    GarvaFen.ALUGUICommon.setLabelTxt(text2, text);
                    GarvaFen.ALUGUICommon.setLabelTxt(text3, text4);
                }
                else
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(gameObj, false);
                }
            }
        }
    }
}
