/*
 * Holds a resource view window: name, level and description texts, a close button, background and
 * icon images, and a reward list of backpack items; its static properties return constants.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoResourceViewInfo:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_ResourceViewInfo"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public Text txtName;
        public Text txtLevel;
        public Text txtDes;
        public GameObject btnClosed;
        public Image imgViewBG;
        public Image imgViewIcon;
        public List<GUIMonoBackpackItem> rewardList;
    }
}
