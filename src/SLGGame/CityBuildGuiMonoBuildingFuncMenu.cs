/*
 * Exposes, as public inspector-assigned fields, the level text and image, the name text and the
 * building function buttons of the BuildFuncMenu window. It has no methods, so it does nothing by
 * itself and only carries references.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class CityBuildGuiMonoBuildingFuncMenu : _AALBasicUIWndMono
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
				return "BuildFuncMenu";
			}
		}

		public Text buildingLevel;
		public Image levelImg;
		public Text buildingName;
		public GameObject infoBtn;
		public GameObject updateBtn;
		public GameObject speedBtn;

		public GameObject resourceCollectBtn;
		public GameObject recruitBtn;
		public GameObject cureBtn;
		public GameObject storgeBtn;
		public GameObject guardBtn;
		public GameObject ordnanceBtn;
		public GameObject scienceBtn;
		public GameObject petSchoolBtn;
		public GameObject recycleBtn;
        public GameObject treasureBtn;

		public GameObject setJobBtn;
		public GameObject arenaBtn;
		public GameObject altarBtn;

		public GameObject merchantShipBtn;
		public GameObject marketBtn;

		public GameObject oneGo;
		public GameObject parentGo;
		public GameObject bgGo;

		public GameObject removeBtn;

		public GameObject goThree;
		public GameObject goTwo;

        /// <summary>
        /// These are fields separate from infoBtn, updateBtn and speedBtn above, so each pair can
        /// point at different objects.
        /// </summary>
        public GameObject btnInfo;
        public GameObject btnUpdate;
        public GameObject btnSpeed;

        public GameObject magicRecruitBtn;
        public GameObject fireBtn;
    }
}
