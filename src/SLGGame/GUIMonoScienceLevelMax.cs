/*
 * Holds a close button plus the same icon and description parts that the science research window
 * uses.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScienceLevelMax : GarvaFen._AALBasicUIWndMono {

		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

		public static string objName {
			get {
				return "Win_ScienceLevelMax";
			}
		}

		public GameObject closeBtn;

		public GUIMonoScienceResearchIcon icon;
		public GUIMonoScienceResearchDesc desc;

	}
}
