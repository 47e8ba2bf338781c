namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityHuntingCompetition : _AALBasicUIWndMono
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
				return "Win_ActivityHuntingCompetition";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public Text txtTitle;
		public Text txtRemainTime;
		public GameObject btnRank;
		public Text txtRankNum;
		public GameObject goParent;
		public GUIMonoSubActivityIntegralItem monoIntergralReward;
		#endregion
	}
}
