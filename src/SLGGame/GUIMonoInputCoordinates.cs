/*
 * Holds UI references for entering coordinates: X and Y input fields with their labels, a go-to
 * button and a background object. Static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoInputCoordinates : _AALBasicUIWndMono
    {
        public GameObject btnGoto;
        public GameObject goBg;
        public InputField inputX;
        public InputField inputY;
        public Text lbl_PosX;
        public Text lbl_PosY;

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
                return "Win_InputCoordinates";
            }
        }
    }
}
