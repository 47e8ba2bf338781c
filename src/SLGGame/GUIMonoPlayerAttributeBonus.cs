/*
 * Holds a title text, a close button, two named toggles, a toggle container object, a further
 * toggle list, and a GUIMonoPlayerAttributeGird whose rows are GUIMonoPlayerAttributeItem.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    //玩家完全属性加成弹窗
    public class GUIMonoPlayerAttributeBonus : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerAttributeBonus"; } }
        public Text titleTxt;
        public GameObject closeBtn;
        public Toggle policyTog;
        public Toggle MilitaryTog;
        public GUIMonoPlayerAttributeGird gird;
        public GameObject goToggle;
        public List<Toggle> togTeamList;
    }
}
