/*
 * Holds the Inspector references for the arena team edit window. It has halo and back buttons, two
 * skill slots with lock, image, name and add markers, the selection effect and the fight button.
 * It also covers the hero detail list, one siege item, the halo list, the team summary item, a
 * hero selection grid with its closed state, the siege equipment selection and four filter
 * toggles. There is no logic here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    //竞技场阵容编辑
    public class GUIMonoArenaTeamEdit : _AALBasicUIWndMono
    {
        public GameObject btnHalo;                   //光环按钮
        public GameObject btnBack;                    //返回按钮

        //技能
        public GameObject btnFirstSkillLock;          //战斗心技能锁
        public GameObject btnSecondSkillLock;

        //技能文本
        public Image imgFirstSkill;
        public Image imgSecondSkill;

        public Text txtFirstSkill;
        public Text txtSecondSkill;

        public GameObject goAddFirstSkill;            //添加战斗心
        public GameObject goAddSecondSkill;

        public GameObject btnFirstSkill;              //战斗心
        public GameObject btnSecondSkill;

        public GameObject goEffect;                 //当前选择特效
        public GameObject btnFight;                  //战斗添加

        public List<GUIMonoTeamDetailItem> teamDetailItemList; //武将信息列表
        
        /// <summary>
        /// Per its comment, the siege item is turned off when there is no equipment, so code that
        /// reads it must expect an inactive object.
        /// </summary>
        public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;   //器械信息 （没有器械的设为Active = false）

        /// <summary>
        /// Halo items with no halo are turned off in the same way, so the number of visible halos
        /// can be less than the list length.
        /// </summary>
        public List<GUIMonoHaloItem> haloItemList;              //光环列表 （没有的设为Active = false）

        public GUIMonoArenaTeamItem teamItem;                   //队伍信息

        //武将选择组
        public GameObject goHeroSelect;             //武将选择
        public GUIMonoHeroSelectGrid heroSelectGrid;             //武将选择几个框
        public GameObject goClosedSelect;           //未开启选择

        //器械选择组
        public GameObject goSiegeEquipmentSelect;                //器械选择
        public List<GUIMonoSiegeEquipMentItem> gUIMonoSiegeEquipMentItem;

        //过滤器
        public Toggle togAll;       //全部
        public Toggle togHistory;   //史诗
        public Toggle togMyth;      //枭雄
        public Toggle togFantasy;   //幻想

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaTeamEdit";
            }
        }
    }
}
