/*
 * Fills the property rows of the science building in two panels, the building list and the upgrade
 * panel, with the same logic in both overloads. It looks up BuildingScience rows for the current
 * and next level by passing the ids from CityBuildModel.GetBuildingUpgradeId to
 * BuildingScienceTable. It enables one row per upgrade description and hides the rest. Only the
 * first row gets values: the current research speed-up as a percentage and, while an upgrade is
 * possible, the gain the next level adds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	/// <summary>
	/// 科技馆数据列表
	/// </summary>
	public class ScienceBuildingListInfo :_BuildingPropertyInfoInterface
	{
		public ScienceBuildingListInfo()
		{
			// This tag selects the building type that this property handler serves.
			type = BuildingPropertyType.BuildingScience;
		}

		public override void SetBuildingPropertyInfo (BaseBuildingModel info, GuiMonoBuildingList wnd)
		{
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);
			// The next level is 1 for an unbuilt building and Level+1 otherwise, capped at
			// MaxLevel. With MaxLevel 20, Level 0 gives 1, Level 5 gives 6, and Level 20 gives 21,
			// capped to 20.
			int level = info.Level > 0 ? info.Level + 1 : 1;
			level = (level >= info.RefData.MaxLevel ? info.RefData.MaxLevel : level);
			int unique_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, level);
			RefData.BuildingScience nextLevelInfo = RefData.BuildingScienceTable.BuildingSciencesByKey (unique_id);
			// The count of propertyTxtName drives the loop, and the same index reads the other
			// three lists, so those must be at least as long.
			for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
			{
				GameObject itemGo = wnd.info.propertyItemGo[i];
				Text itemTxtName = wnd.info.propertyTxtName[i];
				Text itemTxt_1 = wnd.info.propertyTxt_1[i];
				Text itemTxt_2 = wnd.info.propertyTxt_2[i];
				// Rows past the number of upgrade descriptions are hidden instead of cleared.
				if (i < info.RefData.UpgradeDesLength)
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(itemGo, true);
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxtName,SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeDes(i)));
					int unique_id_2 = 1;
					// An unbuilt building (Level 0 or less) shows level-1 data as its current
					// values.
					if (info.Level <= 0)
					{
						unique_id_2 = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, 1);
					}
					else
					{
						unique_id_2 = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, info.Level);
					}
					RefData.BuildingScience nowLevelInfo = RefData.BuildingScienceTable.BuildingSciencesByKey (unique_id_2);
					string valueTxt = string.Empty;
					string valueAddTxt = string.Empty;
					// Rows other than the first get empty strings, which clears any values left
					// from earlier.
					if (i == 0)
					{
						// The table value is divided by 100 before "%" is added. A ScienceSpeedUp
						// of 1500 shows "15%"; if the next level has 2000, the second label shows
						// "+5%".
						float speedUp = nowLevelInfo.ScienceSpeedUp * 1F / 100F;
						valueTxt = speedUp.ToString () + "%";
						// No increment is shown at max level or for an unbuilt building, so the
						// second label stays empty.
						if (info.Level < info.RefData.MaxLevel && info.Level > 0)
						{
							float speedUpNext = nextLevelInfo.ScienceSpeedUp * 1f / 100f;
							valueAddTxt = "+" + (speedUpNext - speedUp).ToString () + "%";
						}
					}
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxt_1, valueTxt);
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxt_2, valueAddTxt);

				}
				else
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(itemGo, false);
				}
			}
		}

		public override void SetBuildingPropertyInfo (BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
		{
			// Same steps as the building-list overload above, applied to the upgrade panel's rows.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.info.propertyGo,true);
			int level = info.Level > 0 ? info.Level + 1 : 1;
			level = (level >= info.RefData.MaxLevel ? info.RefData.MaxLevel : level);
			int unique_id = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, level);
			RefData.BuildingScience nextLevelInfo = RefData.BuildingScienceTable.BuildingSciencesByKey (unique_id);
			for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
			{
				GameObject itemGo = wnd.info.propertyItemGo[i];
				Text itemTxtName = wnd.info.propertyTxtName[i];
				Text itemTxt_1 = wnd.info.propertyTxt_1[i];
				Text itemTxt_2 = wnd.info.propertyTxt_2[i];
				if (i < info.RefData.UpgradeDesLength)
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(itemGo, true);
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxtName, SLGLanguageSqlite.instance.GetLanguage(info.RefData.UpgradeDes(i)));
					int unique_id_2 = 1;
					if (info.Level <= 0)
					{
						unique_id_2 = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, 1);
					}
					else
					{
						unique_id_2 = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId (info.RefData.Id, info.Level);
					}
					RefData.BuildingScience nowLevelInfo = RefData.BuildingScienceTable.BuildingSciencesByKey (unique_id_2);
					string valueTxt = string.Empty;
					string valueAddTxt = string.Empty;
					if (i == 0)
					{
						float speedUp = nowLevelInfo.ScienceSpeedUp * 1F / 100F;
						valueTxt = speedUp.ToString () + "%";
						if (info.Level < info.RefData.MaxLevel && info.Level > 0)
						{
							float speedUpNext = nextLevelInfo.ScienceSpeedUp * 1f / 100f;
							valueAddTxt = "+" + (speedUpNext - speedUp).ToString () + "%";
						}
					}
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxt_1, valueTxt);
					GarvaFen.ALUGUICommon.setLabelTxt(itemTxt_2, valueAddTxt);

				}
				else
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(itemGo, false);
				}
			}
		}
	}
}
