/*
 * Describes the Win_Quench window with close and confirm buttons and description, time and price
 * texts; it only exposes these references.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoQuench : _AALBasicUIWndMono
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
                return "Win_Quench";
            }
        }

        public GameObject btnClose;
        public GameObject btnSure;
        public Text txtDes;
        public Text txtTime;
        public Text txtPrice;
    }
}
