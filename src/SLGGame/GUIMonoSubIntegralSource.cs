namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoSubIntegralSource : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnGo;
		public Text txtName;
		public GameObject goTips;
		public Text txtTips;
		public Image imgIcon;
		#endregion
	}
}
