/*
 * Binds a generic text input dialog: a title and remaining-character text, an input field with
 * legal and illegal markers, and a tips text. It also holds a cost group and text, a sure button
 * and a random button.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;
using GarvaFen;
using DG.Tweening;

namespace SLGGame
{
    public partial class GUIMonoGeneralTextInput : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GeneralTextInput"; } }

        public GameObject btnClose;
        public Text txtTitle;
        public Text txtResidualChar;
        public InputField inputName;
        public GameObject goLegal;
        public GameObject goIllegal;
        public Text txtTips;
        public GameObject btnSure;
        public GameObject goCost;
        public Text txtCost;
        public GameObject btnRandom;
    }
}
