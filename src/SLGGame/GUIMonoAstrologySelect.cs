/*
 * Describes the Win_AstrologySelect window: close, equip, study and discharge buttons, two item
 * previews, a team grid, and current and selected description texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoAstrologySelect : _AALBasicUIWndMono
    {
        
        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_AstrologySelect";
            }
        }

        public GameObject goCurrent;
        public GameObject btnClose;
        public GameObject btnEquip;
        public GameObject btnStudy;
        public GameObject btnDischarge;

        /// <summary>
        /// These are two instances of one type, so the window can hold the shown entry and the
        /// equipped entry at once.
        /// </summary>
        public GUIMonoAstrologyTeamItem showAstrologyItem;
        public GUIMonoAstrologyTeamItem equipAstrologyItem;

        public GUIMonoTeamAstrologyGrid teamAstrologyGrid;
        
        public Text txtCurrentDes;
        public Text txtSelectedDes;
    }
}
