namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivity : _AALBasicUIWndMono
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
				return "Win_Activity";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public GUIMonoActivityContainer monoActivityContainer;
		public GameObject monthlyCardGo;
		#endregion
	}
}
