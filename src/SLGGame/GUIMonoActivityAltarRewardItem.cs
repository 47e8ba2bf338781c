/*
 * Holds the references for one altar reward row: count texts, a progress slider, objects for the
 * undone, receive and complete states, and a backpack item for the reward.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using DeJson = LitJson.JsonData;
using XLua;

namespace SLGGame
{
	/// <summary>
	/// Win_ActivityAltarRewardItem控件绑定
	/// </summary>
	public class GUIMonoActivityAltarRewardItem : _AALBasicUIWndMono
	{
		public Text txtTimes;
		public Text txtCurTime;
		public Text txtTarTime;
		public Slider slider;
		public GameObject goUndone;
		public GameObject btnReceive;
		public GameObject goComplete;
		public GameObject goReward;
		public GUIMonoBackpackItem monoItemReward;
	}
}
