/*
 * Holds one garrison row: name and power objects with their texts.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoWorldGridGarrisonPlayerInfo:GarvaFen._AALBasicUIWndMono
	{
        public GameObject goName;
        public GameObject goPower;
        public Text txtGarrisonName;
        public Text txtGarrisonPower;
	}
}
