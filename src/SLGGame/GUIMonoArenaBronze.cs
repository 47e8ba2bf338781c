/*
 * Holds the editor-assigned widgets of the bronze arena window. These cover rank and reward
 * display, reward buttons in normal and grey form, time and count texts, the action buttons and a
 * rank grid. A reset sub-window has its own close button, use button and cost text. Static name
 * and path strings identify the window asset.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace SLGGame
{
	public class GUIMonoArenaBronze : _AALBasicUIWndMono
	{
		public GameObject goRecordRedpoint;
		public GameObject closeBtn;

		public Text medalTxt;
		public Text rankTitleTxt;
		public Text rankNumTxt;
		public Image headIconImg;
		public Text levelTxt;
		public Text rewardTxt;
		public GameObject getRewardBtn;
		public GameObject getRewardBtnGray;

		public Text timeTxt;
		public Text numTxt;
		public Text totleTxt;
		public GameObject fightBtn;
		public GameObject reSetNumBtn;
		public GameObject rewardBtn;
		public GameObject recordBtn;
		public GameObject teamEditorBtn;
		public GameObject shopBtn;

		public GUIMonoArenaRankGrid rankGrid;

		public GameObject resetWndGo;
		public GameObject resetWndCloseBtn;
		public GameObject resetUseBtn;
		public Text resetCostNumTxt;

		public static string objName
		{
			get { return "Win_ArenaBronze"; }
		}

		public static string assetPath
		{
			get { return "ui/ui_game"; }
		}
	}
}
