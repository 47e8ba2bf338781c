/*
 * Holds one mini report entry: an icon, an info text and a time text.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoSubMiniReport:GarvaFen._AALBasicUIWndMono
    {
        public Image imgIcon;
        public Text txtInfo;
        public Text txtTime;
	}
}
