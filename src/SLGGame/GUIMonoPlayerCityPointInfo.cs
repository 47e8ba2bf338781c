/*
 * Holds a player city label's root, top part, level and name, guild flag, and two prosperity
 * sliders with a text and a title icon. It declares no logic.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoPlayerCityPointInfo:GarvaFen._AALBasicUIWndMono
	{
        public GameObject goRoot;
        public GameObject goTop;
        public Text lblLv;
        public Text lblName;
        public Image imgGuildFlag;
        public Text txtProsperity;
        public Slider sldProsperity;
        public Slider sldProsperityEnemy;
        public GUIMonoSubTitleIcon monoTitle;
	}
}
