/*
 * Binds the daily login window's prefab, found through assetPath and objName, to its close and VIP
 * buttons, experience texts and VIP icon.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
    public class GUIMonoEveryDayLoad : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_EveryDayLoad"; } }
		public GameObject btnClose;
		public GameObject btnOpenVip;
		public Text txtTodayExp;
		public Text txtLoginToday;
		public Text txtTomorrowExp;
		public Image imgVipIcon;
    }
}
