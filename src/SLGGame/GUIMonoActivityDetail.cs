namespace SLGGame
{
	using System.Collections.Generic;
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityDetail : _AALBasicUIWndMono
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
				return "Win_ActivityDetail";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public GameObject goNextIntegral;
		public Text txtRemainTime;
		public Text txtCurIntegral;
		public Text txtNextIntegral;
		public Text txtFirstIntegralStage;
		public Slider sliderFirstStage;
		public GameObject goMaxFirstStage;
		public GameObject goFirstMark;
		public Text txtSecondIntegralStage;
		public Slider sliderSecondStage;
		public GameObject goMaxSecondStage;
		public GameObject goSecondMark;
		public Text txtThirdIntegralStage;
		public Slider sliderThirdStage;
		public GameObject goMaxThirdStage;
		public GameObject goThirdMark;
		public GameObject btnRank;
		public List<GUIMonoSubIntegralSource> monoInteralSourceList;
		public List<GUIMonoSubActivityIntegralItem> monoIntegralItemList;
		public Text txtActivityName;
		public ScrollRect scrollGo;
		public GameObject btnRule;
		#endregion
	}
}
