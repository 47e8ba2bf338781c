/*
 * Declares the serializable pairs that link battle enum types to their UI objects: an operation
 * grid type, a blood bar type with its bar, and a special hurt tip type with its tip object.
 * WCGGGUIMonoBlood holds our side's and the enemy's bar pairs and a list of tip pairs. Because the
 * pair classes are marked serializable, they can be filled in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;
using SLGBattle;

namespace SLGGame
{
    /// <summary>
    /// Serializable plain classes, so they appear as nested fields in the Inspector rather than as
    /// components.
    /// </summary>
    [System.Serializable]
    public class WCGGGUIMonoOperationGridUI
    {
        //战斗操作域类型
        public BRIDAVEXOperationGridType operation_grid_type;
    }

    //血条类型
    [System.Serializable]
    public class WCGGGUIMonoBloodBarUI
    {
        public BRIDAVEXBloodBarType bar_type;           //血条类型   
        public WCGGGUIMonoBloodBar monoBloodBar;               //血条
    }

    //特殊伤害tip类型
    [System.Serializable]
    public class WCGGGUIMonoSpecialHurtTipUI
    {
        public BRIDAVEXSpecialHurtTipType tip_type;         //特殊伤害tip类型
        public WCGGGUIMonoSpecialHurtTipInfo resTipObj; //tip游戏体
    }

    //血条类
    public class WCGGGUIMonoBlood : _AALBasicUIWndMono
    {
        public WCGGGUIMonoBloodBarUI selfHeroBloodBarUI;        //我方血条
        public WCGGGUIMonoBloodBarUI enemyHeroBloodBarUI;       //敌方血条

        public List<WCGGGUIMonoSpecialHurtTipUI> specialHurt_tip_obj_List;       //伤害TIP列表

        public static string assetPath
        {
            get
            {
                return "ui/ui_battle";
            }
        }

        public static string objName
        {
            get
            {
                return "win_blood";
            }
        }
    }
}
