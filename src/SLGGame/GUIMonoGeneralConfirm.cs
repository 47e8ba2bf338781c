/*
 * Binds a generic confirm dialog with the same text and button layout as the lockout window, plus
 * a separate close button.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;
using GarvaFen;
using DG.Tweening;

namespace SLGGame
{
    public partial class GUIMonoGeneralConfirm : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GeneralConfirm"; } }

        public GameObject btnClose;
        public Text txtContent;
        public GameObject btnConfirm;
        public GameObject btnCancel;
        public Text txtTitle;
        public Text txtConfirm;
        public Text txtCancel;
    }
}
