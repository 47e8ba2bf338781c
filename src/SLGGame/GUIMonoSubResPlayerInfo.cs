/*
 * Holds one player row: icon, name and team texts, a progress slider with text, remaining time,
 * and a recall button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubResPlayerInfo:GarvaFen._AALBasicUIWndMono
	{
        public Image imgIcon;
        public Text txtName;
        public Text txtTeam;
        public Slider sldProgress;
        public Text txtProgress;
        public Text txtRemainTime;
        public GameObject btnRecall;
	}
}
