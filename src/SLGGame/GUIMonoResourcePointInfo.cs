/*
 * Holds a resource point label: top part, level and name, bubble objects for self, enemy and
 * guild, a collect count text, three ownership flags, and guild image and text. It declares no
 * logic.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoResourcePointInfo : GarvaFen._AALBasicUIWndMono
    {
        public GameObject goTop;
        public Text lblLv;
        public Text lblName;
        public GameObject goBubble;
        public GameObject goBubbleSelf;
        public GameObject goBubbleEnemy;
        public GameObject goBubbleGuild;
        public Text txtCollectNum;
        public GameObject goFlagSelf;
        public GameObject goFlagEnemy;
        public GameObject goFlagAlly;
        public GameObject goGuild;
        public Image imgGuild;
        public Text txtGuild;


    }
}
