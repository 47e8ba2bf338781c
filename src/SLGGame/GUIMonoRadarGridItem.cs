/*
 * Holds one radar grid entry: goto, view and share buttons, an extension object, an avatar, and
 * texts for names, level, position, time and HP. It also holds an HP slider.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoRadarGridItem:GarvaFen._TALUGUIMonoGridItem
	{
        public GameObject btnGoto;
        public GameObject btnView;
        public GameObject btnShare;
        public GameObject goObjExtend;
        public Image imgAvatar;
        public Text lblName;
        public Text lblGuildName;
        public Text lblLv;
        public Text lblObjName;
        public Text lblPos;
        public Text txtTime;
        public Text txtHp;
        public Slider sldHpProgress;
	}
}
