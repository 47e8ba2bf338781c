namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityShopContainer : _TALUGUIMonoContainerWnd<GUIMonoActivityShopItem>
	{
	}

	public class GUIMonoActivityShopItem : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GUIMonoBackpackItem monoItem;
		public Text txtRemainNum;
		public Text txtNeedNum;
		public Image imgCurrency;
		public GameObject goSoldOut;
		public GameObject btnBuy;
		#endregion
	}
}
