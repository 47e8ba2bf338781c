namespace SLGGame
{
	using System;
	using System.Collections.Generic;
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityGuildRanking : _AALBasicUIWndMono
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
				return "Win_ActivityGuildRanking";
			}
		}

		[Serializable]
		public class GuildEasyInfo
		{
			public GameObject goGuild;
			public GameObject goNone;
			public Image imgFlag;
			public Text txtGuildName;
			public Text txtGuildScore;
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnClose;
		public Text txtRank;
		public Text txtScore;
		public Toggle togRank;
		public Toggle togReward;
		public GameObject goRank;
		public GameObject goReward;
		public GameObject goRewardParent;
		public GUIMonoSubActivityLeaderBoardItem monoReward;
		public ScrollRect scrollGo;
		public List<GUIMonoActivityGuildRanking.GuildEasyInfo> guildInfoList;
		#endregion
	}
}
