namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityGeneralCycle : _AALBasicUIWndMono
	{
		#region 代码扫描需要自定义修改的 [Custom Tools Codegen]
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
				return "Win_ActivityGeneralCycle";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public GameObject btnRule;
		public Text txtTitle;
		public Text txtTips;
		public Text txtRemainTime;
		public GameObject btnRank;
		public Text txtRankNum;
		public Image imgIcon;
		public GameObject goParent;
		public GUIMonoSubActivityIntegralItem monoIntergralReward;
		#endregion
	}
}
