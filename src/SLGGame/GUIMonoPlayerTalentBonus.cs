/*
 * Holds talent name and description texts, a close button and a GUIMonoPlayerTalentBonusGird of
 * rows, plus static asset path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerTalentBonus : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerTalentBonus"; } }
        public Text talentNameTxt;
        public Text talentDescTxt;
        public GameObject closeBtn;
        public GUIMonoPlayerTalentBonusGird gird;
    }
}
