namespace SLGGame
{
	using System.Collections.Generic;
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityExchange : _AALBasicUIWndMono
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
				return "Win_ActivityExchange";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public Image imgBg;
		public Text txtTips;
		public Text txtTime;
		public GUIMonoActivityExchangeContainer monoActivityExchangeContainer;
		#endregion
	}

	public class GUIMonoActivityExchangeContainer : _TALUGUIMonoContainerWnd<GUIMonoActivityExchangeItem>
	{
	}

	public class GUIMonoActivityExchangeItem : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ]
		public List<GUIMonoBackpackItem> monoConditionItemList;
		public GUIMonoBackpackItem monoExchangeItem;
		public GameObject goUnReach;
		public GameObject btnReceive;
		public GameObject goExchanged;
		public Text txtExchangeNum;
		public Text txtRemainNum;
		#endregion
	}
}
