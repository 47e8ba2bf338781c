/*
 * Holds a world city label: base info, level and name, shield and battle objects, a wall
 * durability slider with text, and remaining time.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWorldCityPointInfo:GarvaFen._AALBasicUIWndMono
	{
        public GameObject goBaseInfo;
        public Text lblLv;
        public Text lblName;
        public GameObject goShield;
        public GameObject goBattle;
        public Slider sliderWallDurable;
        public Text txtWallDurable;
        public Text txtRemainTime;
	}
}
