/*
 * Holds the scene-object references for three altar windows, each a _AALBasicUIWndMono subclass
 * with only public fields and two static properties. The classes contain no logic of their own.
 * Each one hides the base assetPath and objName with new static properties, so a lookup through
 * the subclass type gets the shared "ui/ui_game" path plus that window's object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using DeJson = LitJson.JsonData;
using XLua;

namespace SLGGame
{
	/// <summary>
	/// Win_ActivityAltar控件绑定
	/// </summary>
	public class GUIMonoActivityAltar : _AALBasicUIWndMono
	{
		/// <summary>
		/// Because this is a static member declared with new rather than override, this value is
		/// only returned when accessed through GUIMonoActivityAltar; access through the base type
		/// still reaches the base member.
		/// </summary>
		public static new string assetPath{get{return  "ui/ui_game"; }}
		/// <summary>
		/// The object name is what tells these three windows apart, since all of them return the
		/// same assetPath.
		/// </summary>
		public static new string objName{get{return  "Win_ActivityAltar"; }}
		
		public GameObject btnClose;
		public GameObject btnOnceDraw;
		public GameObject btnTenDraw;
		public GameObject btnCradPool;
		public GameObject btnReward;
		public GameObject btnDiamond;
		public GameObject btnShop;
		public Text txtDiamond;
		public GameObject goRemainTime;
		public Text txtRemainTime;
		public Text txtSeniorNum;
		public Text txtTitle;
		public Text txtTips;
		public GameObject goTips;
		public GameObject goOtherTime;
		public Text txtOtherBeginTime;
		public Text txtOtherEndTime;
		public GameObject goAvantar;
		public GameObject goBtn;
		public GameObject goOnceReel;
		public GameObject goOnceDiamond;
		public Text txtOnceDiamond;
		public GameObject goTenReel;
		public GameObject goTenDiamond;
		public Text txtTenDiamond;
		public Image imgIcon;
		public GameObject goEffect;
		public GameObject btnSkipEffect;
		public GameObject goRewardRed;
	}

	/// <summary>
	/// Win_ActivityAltarCard控件绑定
	/// </summary>
	public class GUIMonoActivityAltarCard : _AALBasicUIWndMono
	{
		public static new string assetPath{get{return  "ui/ui_game"; }}
		public static new string objName{get{return  "Win_ActivityAltarCard"; }}
		
		public GameObject btnClose;
		public Text txtTips;
		/// <summary>
		/// The window keeps both a single and a multiple receive grid, and nothing in this class
		/// picks between them.
		/// </summary>
		public GUIMonoItemReceiveGrid itemReceiveGridSingle;
		public GUIMonoItemReceiveGrid itemReceiveGridMultiple;
	}



	/// <summary>
	/// Win_ActivityAltarReward控件绑定
	/// </summary>
	public class GUIMonoActivityAltarReward : _AALBasicUIWndMono
	{
		public static new string assetPath{get{return  "ui/ui_game"; }}
		public static new string objName{get{return  "Win_ActivityAltarReward"; }}
		
		public GameObject btnClose;
		public GameObject goParent;
		public GUIMonoActivityAltarRewardItem monoReward;
		public ScrollRect scroll;
	}
}
