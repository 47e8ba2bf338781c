/*
 * Holds one area tab: its area type, a name text, and objects for unopened, opened, scramble,
 * battle, selected, button and red states.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHegemonyAreaTab:GarvaFen._AALBasicUIWndMono
	{
        /// <summary>
        /// A public enum field, so each tab instance can carry its own area type.
        /// </summary>
        public RefData.EnumHegemonyAreaType areaType;
        public Text txtName;
        public GameObject goUnOpen;
        public GameObject goOpened;
        public GameObject goScramble;
        public GameObject goBattleState;
        public GameObject goSelected;
        public GameObject goBtn;
        public GameObject goRed;

	}
}
