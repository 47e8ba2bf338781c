/*
 * References for an equipment info window: owner texts, a skill info section, four equip slots,
 * the monoSelectEquip item with current and per-level attribute lists, and strengthen, ascend and
 * max-level sections. It also holds wear and take-off buttons and an equipment grid with left and
 * right switch buttons. There are no methods; every field is wired in the inspector.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoEquipInfo : _AALBasicUIWndMono
    {
        public GameObject btnClose;

        public Text txtEquipBelong;
        public Text txtOwer;

        public GameObject btnSkillDetail;
        public GameObject goSkillInfo;
        public GameObject goSkillImg;
        public List<GUIMonoSubEquipSkillInfo> monoSkillInfoList;

        public GameObject goEquipSlot;
        /// <summary>
        /// The four slots share one type but are separate fields rather than a list.
        /// </summary>
        public GUIMonoSubHeroEquipSlot monoEquipHead;
        public GUIMonoSubHeroEquipSlot monoEquipBody;
        public GUIMonoSubHeroEquipSlot monoEquipLeg;
        public GUIMonoSubHeroEquipSlot monoEquipWeapon;

        public GUIMonoEquipInfoItem monoSelectEquip;
        public List<GUIMonoAttribute> monoAttrList;
        public List<GUIMonoAttribute> monoAttrPerLevelList;

        public GameObject goUpgrade;
        public Text txtCostStrengthen;
        public Text txtCostAutoStrengthen;
        public GameObject btnCostStrengthen;
        public GameObject btnCostAutoStrengthen;

        public GameObject goUpgradeBonus;

        /// <summary>
        /// goAscend and goAscendMax are separate roots, each followed by its own content fields.
        /// </summary>
        public GameObject goAscend;
        public GUIMonoEquipInfoItem monoCostItem;
        public GUIMonoBackpackItem monoCostGold;
        public GameObject btnAscend;

        public GameObject goAscendMax;
        public Text txtMaxLevel;

        public GameObject btnWear;
        public GameObject btnTakeOff;

        public GUIMonoEquipInfoGrid monoEquipGrid;
        public GameObject btnSwitchLeft;
        public GameObject btnSwitchRight;

        #region 界面静态参数
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_EquipInfo"; } }
        #endregion
    }
}
