namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoBookmarksView : _AALBasicUIWndMono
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
				return "Win_BookmarksView";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public Text txtLimitNum;
		public Toggle togAll;
		public Toggle togCommon;
		public Toggle togFriend;
		public Toggle togEnemy;
		public GUIMonoBookmarksViewGrid itemGrid;
		#endregion
	}

	public class GUIMonoBookmarksViewGrid : _TALUGUIMonoContainerWnd<GUIMonoBookmarksViewObj>
	{
	}

	public class GUIMonoBookmarksViewObj : _TALUGUIMonoGridItem
	{
		#region 代码扫描维护的[ Do not edit ] 
		public Image imgIcon;
		public Text txtName;
		public Text txtPosition;
		public GameObject btnEdit;
		public GameObject btnDel;
		public GameObject btnGo;
		public GameObject btnShare;
		#endregion
	}
}
