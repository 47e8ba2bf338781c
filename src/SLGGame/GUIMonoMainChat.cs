namespace SLGGame
{
	using System.Collections.Generic;
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoMainChat : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ] 
		public GameObject btnChat;
		public GameObject goRedIcon;
		public Text txtRedIconNum;
		public GUIMonoSubSysMsg subSysMsg;
		public List<GUIMonoMainChatInfo> monoMainChatInfoList;
		#endregion
	}

	public class GUIMonoMainChatInfo : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ]
		public Text txtSendChannel;
		public Text txtSendName;
		public Text txtSendContent;
		public GameObject goEmoji;
		public Image imgEmoji;
		#endregion
	}
}
