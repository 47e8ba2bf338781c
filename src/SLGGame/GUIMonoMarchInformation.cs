/*
 * Holds UI references for a march information window: player icon, name, power and position, guild
 * info, start and target positions with their buttons, a time slider and text, and recall,
 * speed-up and view buttons. Static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoMarchInformation : _AALBasicUIWndMono
    {
        public GameObject btnRecall;
        public GameObject btnSpeedUp;
        public GameObject btnStartPos;
        public GameObject btnTargetPos;
        public GameObject btnView;
        public GameObject goGuildInfo;
        public GameObject goResPointMyTeam;
        public Image imgPlayerIcon;
        public Slider sldTime;
        public Text txtGuildName;
        public Text txtName;
        public Text txtPlayerPos;
        public Text txtPower;
        public Text txtStartPos;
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
                return "Win_MarchInformation";
            }
        }
    }
}
