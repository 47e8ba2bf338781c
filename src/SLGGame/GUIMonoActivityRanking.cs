namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityRanking : _AALBasicUIWndMono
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
				return "Win_ActivityRanking";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public Text txtRank;
		public Text txtScore;
		public Toggle togRank;
		public Toggle togReward;
		public GameObject goRank;
		public GUIMonoActivityRankingGrid monoRankingGrid;
		public GameObject goReward;
		public GameObject goRewardParent;
		public GUIMonoSubActivityLeaderBoardItem monoReward;
		public ScrollRect scrollGo;
		#endregion
	}
}
