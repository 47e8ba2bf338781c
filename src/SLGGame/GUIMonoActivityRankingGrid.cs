namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityRankingGrid : _TALUGUIMonoGridWnd<GUIMonoActivityRankingItem>
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GameObject goNone;
		#endregion
	}
}
