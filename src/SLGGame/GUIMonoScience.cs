/*
 * Holds the references of the science window. The fields form two parallel sets, the second marked
 * with a 2 suffix. Each set has level, name and time texts, a slider, four buttons and an upgrade
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScience : GarvaFen._AALBasicUIWndMono {
		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_Science";
			}
		}

		public Text levelTxt;
		public Text nameTxt;
		public Text timeTxt;

		public Slider progressSlider;

		public GameObject cancelBtn;
		public GameObject helpBtn;
		public GameObject freeBtn;
		public GameObject speedBtn;

		public GameObject upgradeGo;
		public GameObject desGo;

		public Text levelTxt2;
		public Text nameTxt2;
		public Text timeTxt2;

		public Slider progressSlider2;

		public GameObject cancelBtn2;
		public GameObject helpBtn2;
		public GameObject freeBtn2;
		public GameObject speedBtn2;

		public GameObject upgradeGo2;
		/// <summary>
		/// Unlike desGo, desGo2 is a Text rather than a GameObject.
		/// </summary>
		public Text desGo2;

		public GameObject closeBtn;
        public List<GUIMonoSubScience> subSciences;

        public Text queueNumTxt;

    }
}
