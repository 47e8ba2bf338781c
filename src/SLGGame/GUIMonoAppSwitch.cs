/*
 * Three view classes that only hold inspector-assigned references to UI elements for app-switching
 * windows, with no logic of their own. GUIMonoAppSwitch pairs the static assetPath and objName,
 * which locate its prefab, with a close button, a parent object and one GUIMonoSubAppSwitch entry.
 * GuiMonoSubAppPlat and GUIMonoSubAppSwitch describe reusable sub-panels.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoAppSwitch : _AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get
            {
                return "Win_AppSwitch";
            }
        }

        public GameObject btnClose;

        public GameObject goParent;

        public GUIMonoSubAppSwitch subAppSwitch;       
    }

    public class GuiMonoSubAppPlat : _AALBasicUIWndMono
    {

        public GameObject btnClose;

        public GameObject btnBlind;

        public GameObject btnLogin;

        public GameObject btnDeviceLogin;

        public Text txtLogin;

        public Image appImg1;

        public Image appImg2;

        public Text txtTitle;
    }

    public class GUIMonoSubAppSwitch : _AALBasicUIWndMono
    {

        public GameObject btnApp;

        public Text txtApp;

        public Image imgApp;
    }
}
