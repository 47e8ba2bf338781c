/*
 * Holds the level, name, time and HP texts and an HP slider for a monster point label, with no
 * logic.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
    public class GUIMonoMobPointInfo:GarvaFen._AALBasicUIWndMono
	{
        public Text lblLv;
        public Text lblName;
        public Text txtTime;
        public Text txtHp;
        public Slider sldHpProgress;
	}
}
