/*
 * Holds the references of the territory lock challenge window: close and attack buttons and five
 * texts for name, power, talk, description and title. It has no logic.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GuiMonoTerritoryLockChallenge : GarvaFen._AALBasicUIWndMono {

		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}
		
		public static string objName {
			get {
				return "Win_TerritoryLockChallenge";
			}
		}

	    public GameObject closeBtn;
	    public GameObject atkBtn;
        public Text nameTxt;
        public Text powerTxt;
        public Text talkTxt;
        public Text describeTxt;
        public Text titleTxt;
    }
}
