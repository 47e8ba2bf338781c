/*
 * Holds the widget references for the magic barracks window: a list of soldier items on the left,
 * a detail panel with stats and matchups on the right, and two nested groups for the in-progress
 * and preparing states. It has no behaviour of its own. Every field is public so it can be wired
 * in the Unity inspector.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoMagicBarracks : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// The asset path and object name are static expression-bodied properties, so they can be
        /// read without a window instance.
        /// </summary>
        public static string assetPath => "ui/ui_game";
        public static string objName => "Win_magicBarracks";

		#region 左边的士兵列表
		public List<GuiMonoSoliderItem> barrackItemList;
		#endregion

		#region 右边的士兵属性
		public GameObject closeBtn;
		public GameObject heroGo;
		public Text soliderNameTxt_0;
		public Image soliderTypeIcon;
		public Text soliderNameTxt_1;
		public List<Image> restrainList; //克制我的
		public List<Image> beRestrainedList; //被克制的
		public Text num;
		public List<GUIMonoSoliderStarAttribute> starsList;
		public Text powerTxt;
		public Text loadTxt;
		public Text capacityTxt;

		/// <summary>
		/// Marked Serializable so Unity shows and saves this nested group of references inside the
		/// window's inspector through the managingInfo field.
		/// </summary>
		[Serializable]
		public class ManagingInfo
		{ //管理中
			public GameObject parentGo;
			public Text DesTxt;
			public Text timeTxt;
			public Slider progressSilder;
			public GameObject cancelBtn;
			public GameObject speedBtn;
		}
		public ManagingInfo managingInfo;
		[Serializable]
		public class ReadyManageInfo
		{ //准备中的
			public GameObject parentGo;
			public InputField inputField;
			public Text totalTxt; //消耗的总数量
			public Text orginTime;
			public Text realTime;
			public List<GuiMonoSoliderResourceItem> resouceItemList;
			public Slider manageSilder;

			public GameObject timeGo;
			public GameObject completeImmediatelyBtn;
			public GameObject doneBtn;
			public Text immediatelyGold;
		}
		public ReadyManageInfo readyManageInfo;
		#endregion
		public GameObject nullGo;
		public GameObject goToBtn;
		public Text nullTxt;
	}
}
