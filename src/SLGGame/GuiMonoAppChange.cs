/*
 * References for an app-change window built from two GuiMonoSubAppPlat panels, located through the
 * static assetPath and objName like the other windows.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame {
    public class GuiMonoAppChange : _AALBasicUIWndMono
    {

        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get
            {
                return "Win_AppChange";
            }
        }


        public GuiMonoSubAppPlat mainSubAppPlat;

        public GuiMonoSubAppPlat subAppPlat;
    }
}
