/*
 * Holds references for one window with two panels, a binding panel and a login panel. Each panel
 * has its own close button, action button, texts and app icon image. The static assetPath and
 * objName name the prefab asset and object to load.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame {
    public class GuiMonoAppBinding : _AALBasicUIWndMono
    {

        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get
            {
                return "Win_AppBindingLand";
            }
        }

        public GameObject goBinding;

        public GameObject btnCloseBinding;

        public GameObject btnBinding;

        public Text txtPlayerId;

        public Text txtTipBinding;

        public Image appIcomImgBinding;


        public GameObject goLogin;

        public GameObject btnCloseLogin;

        public GameObject btnLogin;

        public Text txtDetailLogin;

        public Text txtTipLogin;

        public Image appIcomImgLogin;

    }
}
