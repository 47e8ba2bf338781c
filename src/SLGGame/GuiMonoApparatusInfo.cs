/*
 * Describes the Win_ArmsInfo window, whose objName differs from the class name: a close button, a
 * name text, title texts and a GuiMonoBuildingInfoGrid of rows.
 */
using UnityEngine.UI;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class GuiMonoApparatusInfo : _AALBasicUIWndMono
	{
		public static string assetPath
		{
			get
			{
				return "ui/ui_game";
			}
		}

		public static string objName
		{
			get
			{
				return "Win_ArmsInfo";
			}
		}

		public GameObject closeBtn;
		public GuiMonoBuildingInfoGrid infoGrid;
		public Text nameTxt;
		public Text[] titleList;
	}

}
