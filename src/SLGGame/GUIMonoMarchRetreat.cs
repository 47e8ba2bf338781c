/*
 * Holds UI references for a march retreat window: retreat and close buttons, a time slider, cost
 * and owned-amount texts, and level, name, position and time texts. Static properties return
 * constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoMarchRetreat : _AALBasicUIWndMono
    {
        public GameObject btnClosed;
        public GameObject btnRetreat;
        public Slider sldTime;
        public Text txtCost;
        public Text txtHave;
        public Text txtLevel;
        public Text txtName;
        public Text txtPos;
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
                return "Win_MarchRetreat";
            }
        }
    }
}
