/*
 * Holds the references for the player strength point window: a container of point rows, a close
 * button and a total points label. The static properties return its fixed asset path and object
 * name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoPlayerStrengthPoint : _AALBasicUIWndMono
    {
        public GUIMonoPlayerStrengthPointContainer PlayerStrengthPointContainerMono;
        public GameObject btnClose;
        public Text txtTotalPoint;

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
                return "Win_PlayerStrengthPoint";
            }
        }
    }
}
