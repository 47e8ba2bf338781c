/*
 * Property panel handler for buildings with no properties to show: it hides the property section
 * in both the building list and the upgrade window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
	public class DefaultBuildingListInfo : _BuildingPropertyInfoInterface
	{
		public DefaultBuildingListInfo()
		{
			type = BuildingPropertyType.DefaultBuilding;
		}

		public override void SetBuildingPropertyInfo(BaseBuildingModel info, GuiMonoBuildingList wnd)
		{
			ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, false);
			// Hides each property row, counting by the number of name labels.
			for (int i = 0; i < wnd.info.propertyTxtName.Count; i++)
			{
				ALUGUICommon.setGameObjEnable(wnd.info.propertyItemGo[i], false);
			}
		}


		public override void SetBuildingPropertyInfo(BaseBuildingModel info, GUIMonoBuildingUpLevel wnd)
		{
			ALUGUICommon.setGameObjEnable(wnd.info.propertyGo, false);
		}
	}
}
