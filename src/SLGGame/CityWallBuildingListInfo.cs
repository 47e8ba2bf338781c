/*
 * Fills the city wall's property panel in the building list window and in the upgrade window. Both
 * overloads run the same steps, only the window type differs. Each shown row gets a translated
 * title, the value at the current level and, if the wall can still be upgraded, the gain at the
 * next level. Current values come from the upgrade record for the building's level, or level 1
 * when it is unbuilt. Next-level values come from the record for level + 1, capped at MaxLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	public class CityWallBuildingListInfo : _BuildingPropertyInfoInterface
	{
		public CityWallBuildingListInfo()
		{
			// Marks this handler as the one for city wall properties.
			type = BuildingPropertyType.BuildingCityWall;
		}

		public override void SetBuildingPropertyInfo (BaseBuildingModel info, GuiMonoBuildingList wnd)
		{
			ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);

			// Target level for the gain column, e.g. level 3 with MaxLevel 20 gives 4, level 0
			// gives 1, and level 20 stays at 20 after the clamp below.
			int curLv = info.Level > 0 ? info.Level + 1 : 1;
			curLv = curLv >= info.RefData.MaxLevel ? info.RefData.MaxLevel : curLv;

			int wallProertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, curLv);
			// Next-level record, read only to compute the "+" differences below.
			WallDoc wallRefData = WallDocTable.WallDocsByKey(wallProertyId);

			// The loop runs to the count of title labels, so propertyItemGo, propertyTxt_1 and
			// propertyTxt_2 must have at least as many entries.
			for(int i = 0;i < wnd.info.propertyTxtName.Count;i++)
			{
				GameObject itemObj = wnd.info.propertyItemGo[i];
				Text titleTxt = wnd.info.propertyTxtName[i];
				Text preLvTxt = wnd.info.propertyTxt_1[i];
				Text upLvTxt = wnd.info.propertyTxt_2[i];

				// Rows past the number of upgrade descriptions are hidden, and the rest of the
				// loop is skipped for them.
				if(i >= info.RefData.UpgradeDesLength)
				{
					ALUGUICommon.setGameObjEnable(itemObj, false);
					continue ;
				}

				ALUGUICommon.setGameObjEnable(itemObj, true);

				ALUGUICommon.setLabelTxt (titleTxt, SLGLanguageSqlite.instance.GetLanguage (info.RefData.UpgradeDes (i)));

				int curPropertyId = 1;

				// An unbuilt wall shows the level 1 values as its current values.
				if(info.Level <= 0)
				{
					curPropertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, 1);
				}
				else
				{
					curPropertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
				}
					
				//	当前等级数据
				WallDoc curRefData = WallDocTable.WallDocsByKey(curPropertyId);

				// Rows other than 0 and 1 keep these empty strings, so both value labels are
				// cleared.
				string preLv = string.Empty;
				string upLv = string.Empty;

				//	耐久度
				if(i == 0)
				{
					int maxDurable = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,curRefData.WallDur);
					preLv = maxDurable.ToString();

					// The gain is shown only for a built wall below max level; otherwise upLv
					// stays empty. Both durabilities pass through the same passive-effect formula,
					// so the difference includes bonuses.
					if(info.Level < info.RefData.MaxLevel && info.Level > 0)
					{
						int maxDurable2 = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,wallRefData.WallDur);
						upLv = "+" + (maxDurable2 - maxDurable).ToString();
					}
				}
				else if(i == 1)
				{
					//	城防最大守军数量
					float maxDefenseArmyCount = curRefData.CrystalMax;
					preLv = maxDefenseArmyCount.ToString();

					if(info.Level < info.RefData.MaxLevel && info.Level > 0)
					{
						float maxDefenseArmyCount2 = wallRefData.CrystalMax;
						// E.g. CrystalMax 20 now and 25 next gives "+5".
						upLv = "+" +(maxDefenseArmyCount2 - maxDefenseArmyCount).ToString();
					}
				}

				ALUGUICommon.setLabelTxt(preLvTxt,preLv);
				ALUGUICommon.setLabelTxt(upLvTxt,upLv);
			}
		}

		/// <summary>
		/// Same steps as the building list overload, applied to the upgrade window's property
		/// widgets.
		/// </summary>
		public override void SetBuildingPropertyInfo (BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
		{
			ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, true);

			int curLv = info.Level > 0 ? info.Level + 1 : 1;
			curLv = curLv >= info.RefData.MaxLevel ? info.RefData.MaxLevel : curLv;

			int wallProertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, curLv);
			WallDoc wallRefData = WallDocTable.WallDocsByKey(wallProertyId);

			for(int i = 0;i < wnd.info.propertyTxtName.Count;i++)
			{
				GameObject itemObj = wnd.info.propertyItemGo[i];
				Text titleTxt = wnd.info.propertyTxtName[i];
				Text preLvTxt = wnd.info.propertyTxt_1[i];
				Text upLvTxt = wnd.info.propertyTxt_2[i];

				if(i >= info.RefData.UpgradeDesLength)
				{
					ALUGUICommon.setGameObjEnable(itemObj, false);
					continue ;
				}

				ALUGUICommon.setGameObjEnable(itemObj, true);

				ALUGUICommon.setLabelTxt (titleTxt, SLGLanguageSqlite.instance.GetLanguage (info.RefData.UpgradeDes (i)));

				int curPropertyId = 1;

				if(info.Level <= 0)
				{
					curPropertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, 1);
				}
				else
				{
					curPropertyId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(info.RefData.Id, info.Level);
				}

				//	当前等级数据
				WallDoc curRefData = WallDocTable.WallDocsByKey(curPropertyId);

				string preLv = string.Empty;
				string upLv = string.Empty;

				//	耐久度
				if(i == 0)
				{
					int maxDurable = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,curRefData.WallDur);
					preLv = maxDurable.ToString();

					if(info.Level < info.RefData.MaxLevel && info.Level > 0)
					{
						int maxDurable2 = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur,wallRefData.WallDur);
						upLv = "+" + (maxDurable2 - maxDurable).ToString();
					}
				}
				else if(i == 1)
				{
					//	城防最大守军数量
					float maxDefenseArmyCount = curRefData.CrystalMax;
					preLv = maxDefenseArmyCount.ToString();

					if(info.Level < info.RefData.MaxLevel && info.Level > 0)
					{
						float maxDefenseArmyCount2 = wallRefData.CrystalMax;
						upLv = "+" +(maxDefenseArmyCount2 - maxDefenseArmyCount).ToString();
					}
				}

				ALUGUICommon.setLabelTxt(preLvTxt,preLv);
				ALUGUICommon.setLabelTxt(upLvTxt,upLv);
			}
		}
	}
}
