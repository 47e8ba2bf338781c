namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityItem : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnActivity;
		public Text txtActivityName;
		public Image imgIcon;
		public GameObject goIntegral;
		public Text txtIntegralTips;
		public GameObject goNormal;
		public Text txtNormalTips;
		public Text txtRemainTime;
		public GameObject goProgressing;
		public GameObject goCompleted;
		public GameObject goInfo;
		public GameObject goPreparing;
		public Slider sliderFirstStage;
		public GameObject goMaxFirstStage;
		public Slider sliderSecondStage;
		public GameObject goMaxSecondStage;
		public Slider sliderThirdStage;
		public GameObject goMaxThirdStage;
        public GameObject goRedIcon;
		#endregion
	}
}
