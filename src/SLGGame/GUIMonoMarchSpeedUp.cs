/*
 * Holds UI references for a march speed-up window: speed-up, close and VIP jump buttons, a time
 * slider, and texts for cost, owned amount, effect, chance, target position and time. Static
 * properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoMarchSpeedUp : _AALBasicUIWndMono
    {
        public GameObject btnClosed;
        public GameObject btnJumpVip;
        public GameObject btnSpeedUp;
        public Slider sldTime;
        public Text txtCost;
        public Text txtEffect;
        public Text txtHave;
        public Text txtSpeedUpChance;
        public Text txtTargetPos;
        public Text txtTime;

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
                return "Win_MarchSpeedUp";
            }
        }
    }
}
