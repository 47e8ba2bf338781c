/*
 * Binds an unlock window's icon image and name text, alongside its constant path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoBtnUnLock : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_BtnUnLock"; } }

        public Image imgIcon;
        public Text txtName;
    }
}
