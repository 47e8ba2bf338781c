namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityRankingItem : _TALUGUIMonoGridItem
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GameObject goImage;
		public Image imgRank;
		public Image imgRankBg;
		public Text txtRank;
		public Text txtName;
		public Text txtGuildName;
		public Text txtScore;
		#endregion
	}
}
