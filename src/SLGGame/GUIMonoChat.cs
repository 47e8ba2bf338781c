namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoChat : _AALBasicUIWndMono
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
				return "Win_Chat";
			}
		}
		#endregion

		#region 代码扫描维护的[ Do not edit ] 
		public UnityEngine.UI.LoopScrollRect scrollRect;
		public GUIMonoChatBlockPlayerGrid chatBlockPlayerContainerMono;
		public ChatInfiniteVerticalScroll chatScroll;
		public Toggle tgSystemChat;
		public Toggle tgWorldChat;
		public Toggle tgGuildChat;
		public Toggle tgBlockChat;
		public GameObject bgSystemChat;
		public GameObject bgWorldChat;
		public GameObject bgGuildChat;
		public GameObject bgBlockChat;
		public GameObject goChatWindow;
		public GameObject goBlockList;
		public GameObject goBlank;
		public GameObject goInput;
		public InputField inputMessage;
		public GameObject btnEmoji;
		public Image imgEmoji;
		public GameObject btnSend;
		public GameObject btnClose;
		public GUIMonoChatEmojiGrid chatEmojiGridMono;
		public GameObject goEmoji;
		public GameObject btnEmojiClose;
		public GameObject btnEmojiUse;
		public Text txtBtnSendCD;
		public Text txtSample;
		public GameObject goWorldRedIcon;
		public Text txtWorldRedIconNum;
		public GameObject goGuildRedIcon;
		public Text txtGuildRedIconNum;
		public GameObject chatTempItem;
		public RectTransform chatPrefabItem;
		public GameObject goHide;
		public GUIMonoChatContainer monoContainer;
		public GameObject btnDown;
		public Text txtNum;
		public GUIMonoSubSysMsg subSysMsg;
		#endregion
	}

	public class GUIMonoChatBlockPlayerGrid : _TALUGUIMonoGridWnd<GUIMonoChatBlockPlayerItem>
	{
	}

	public class GUIMonoChatBlockPlayerItem : _TALUGUIMonoGridItem
	{
		#region 代码扫描维护的[ Do not edit ] 
		public UnityEngine.UI.Image imgIcon;
		public Image imgVip;
		public UnityEngine.UI.Text txtName;
		public UnityEngine.UI.Text txtVipLv;
		public UnityEngine.UI.Text txtBlockTime;
		public GameObject btnRemove;
		#endregion
	}

	public class GUIMonoChatContainer : _TALUGUIMonoContainerWnd<GUIMonoChatItem>
	{
	}

	public class GUIMonoChatEmojiGrid : _TALUGUIMonoGridWnd<GUIMonoChatEmojiItem>
	{
	}

	public class GUIMonoChatEmojiItem : _TALUGUIMonoGridItem
	{
		#region 代码扫描维护的[ Do not edit ] 
		public UnityEngine.UI.Image imgIcon;
		public Toggle tgSelect;
		#endregion
	}

	public class GUIMonoChatInfoItem : _AALBasicUIWndMono
	{
		#region 代码扫描维护的[ Do not edit ]
		public Text txtName;
		public UnityEngine.UI.Image imgPlayer;
		public UnityEngine.UI.Image imgVip;
		public UnityEngine.UI.Text txtVipLevel;
		public Text txtSendTime;
		public Text txtContent;
		public GameObject goEmoji;
		public Image imgIcon;
		public Image imgBoard;
		public GameObject goShareReport;
		public GameObject goIcon;
		public GameObject goSystem;
		public GameObject goTranslate;
		public Text txtTranslateTip;
		public GameObject btnTranslate;
		public GameObject btnIconClick;
		public GameObject btnMsgClick;
		public GUIMonoSubTitleIcon monoTitleIcon;
		#endregion
	}

	public class GUIMonoChatItem : _AALBasicUIWndMono
	{
		public GUIMonoChatInfoItem monoChatLeft;
		public GUIMonoChatInfoItem monoChatRight;

		private UnityEngine.UI.LayoutElement element;

		private GUIWndChatItem item;
		private float tempHeight = 131f;
		private float tempTextHeight = 42f;
		
		private void Awake()
		{
			if (null != monoChatLeft)
				this.item = new GUIWndChatItem(this);

			element = WCGCommon.AddMissingComponent<UnityEngine.UI.LayoutElement>(transform);
		}

		private void ScrollCellIndex(int idx)
		{
			var itemName= "Cell " + idx;
			var chatInfo = GUIWndChat.instance.GetChatInfo(idx);
			if (null == chatInfo || null == item)
			{
				return;
			}

			item.showWnd();
			item.RefreshChatItem(chatInfo, false);

			var preferHeight = 0.0f;
			if (!chatInfo.isEmoji)
			{
				preferHeight = tempHeight + (item.GetPerredHeight() - tempTextHeight) + item.GetTranslateHeight();
			}
			else
			{
				preferHeight = tempHeight;
			}
			
			element.preferredHeight = Mathf.Max(190, preferHeight);

			gameObject.name = itemName;
		}

		private void ScrollCellReturn()
		{
			if (null == item)
			{
				return;
			}

			item.resetWnd();
		}
	}
}
