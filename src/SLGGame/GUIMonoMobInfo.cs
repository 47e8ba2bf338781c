/*
 * Holds the fields of a monster info window: name, level, icon, description, power, an item
 * receive grid, and close and attack buttons; its two static properties return constant strings.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoMobInfo:GarvaFen._AALBasicUIWndMono
	{
        public static string objName { get { return "Win_MobInfo"; } }
        public static string assetPath { get { return "ui/ui_game"; } }
        public Text txtName;
        public Text txtLv;
        public GameObject btnClose;
        public Image imgIcon;
        public Text txtDes;
        public Text txtPower;
        public GameObject btnAttack;
        public GUIMonoItemReceiveGrid itemReceiveGrid;
	}
}
