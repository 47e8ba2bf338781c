/*
 * Holds the references for the login and account binding window: player id label, binding, account
 * change, third party login and logout buttons, the app and bind icons, and a reward group. The
 * static properties return its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoLandAndBinding : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public Text playerId;
        public GameObject goCommonBtn;
        public GameObject bindingBtn;
        public GameObject accountChangeBtn;
        public GameObject btnThirdLogin;
        public Image appIconImg;
        public GameObject rewardGo;
        /// <summary>
        /// An InputField, not a Text, despite the Txt suffix in its name.
        /// </summary>
        public InputField bindingInfoTxt;
        public Text txtBindReward;
        public GameObject bindedGo;
        public GameObject logoutBtn;
        public Image imgBindIcon;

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
                return "Win_LandAndBinding";
            }
        }
    }
}
