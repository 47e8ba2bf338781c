/*
 * Declares the lockout dialog's fixed path and object name strings and its references: content and
 * title texts, confirm and cancel buttons, and their label texts.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;
using GarvaFen;
using DG.Tweening;

namespace SLGGame
{
    public partial class GUIMonoAccountLockout : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_AccountLockout"; } }

        public Text txtContent;
        public GameObject btnConfirm;
        public GameObject btnCancel;
        public Text txtTitle;
        public Text txtConfirm;
        public Text txtCancel;
    }
}
