using GarvaFen;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Detail panel for the selected backpack item. It holds nodes for several kinds of content at
    /// once: base level and stars, fragment progress, equipment upgrade and growth, and hero detail
    /// and attributes.
    /// </summary>
    public class GUIMonoBackpackItemDetails : _AALBasicUIWndMono
    {
        /// <summary>
        /// 物品名称
        /// </summary>
        public Text itemName;

        /// <summary>
        /// 物品持有数量
        /// </summary>
        public Text itemQuantity;
        /// <summary>
        /// 物品描述
        /// </summary>
        public Text itemDesc;
        /// <summary>
        /// 物品使用
        /// </summary>
        public GameObject btnUse;
        /// <summary>
        /// 物品获取
        /// </summary>
        public GameObject btnGain;
        /// <summary>
        /// 装备强化
        /// </summary>
        public GameObject btnStrengthen;
        /// <summary>
        /// 装备合成
        /// </summary>
        public GameObject btnCompound;
        /// <summary>
        /// 物品出售
        /// </summary>
        public GameObject btnSell;
        /// <summary>
        /// 装备分解
        /// </summary>
        public GameObject btnDecompose;
        /// <summary>
        /// 物品信息节点
        /// </summary>
        public GameObject goItemInfo;
        /// <summary>
        ///按键节点
        /// </summary>
        public GameObject goBtnList;
        /// <summary>
        /// 使用数量节点
        /// </summary>
        public GameObject goHave;
        /// <summary>
        /// 等级
        /// </summary>
        public GameObject goBaseLevel;

        /// <summary>
        /// 等级
        /// </summary>
        public Text txtBaseLevel;

        /// <summary>
        /// 星节点
        /// </summary>
        public GameObject goBaseStar;

        /// <summary>
        /// Star objects; their count caps how many stars this panel can show.
        /// </summary>
        public List<GameObject> goBaseStarList;

        /// <summary>
        /// 碎片进度节点
        /// </summary>
        public GameObject goBaseNumFrag;

        /// <summary>
        /// 碎片进度
        /// </summary>
        public Text txtBaseNumFrag;
        /// <summary>
        /// 合成碎片数量
        /// </summary>
        public Text txtBaseNumMerge;

        /// <summary>
        /// 装备属性升级节点
        /// </summary>
        public GameObject goEquipUpgrade;

        /// <summary>
        /// 升级后的属性
        /// </summary>
        public List<GUIMonoAttribute> upgradeAttributeList;

        /// <summary>
        /// 装备技能升级节点
        /// </summary>
        public GameObject goUpgradeSkillInfo;

        /// <summary>
        /// 升级技能描述
        /// </summary>
        public Text txtUpgradeSkillInfo;

        /// <summary>
        /// 装备成长属性升级节点
        /// </summary>
        public GameObject goEquipUpgradeGrowth;

        /// <summary>
        /// 升级后的成长属性
        /// </summary>
        public List<GUIMonoAttribute> upgradeGrowthAttributeList;

        /// <summary>
        /// 装备成长技能展示节点
        /// </summary>
        public GameObject goUpgradeGrowthSkillInfo;

        /// <summary>
        /// 装备成长技能描述
        /// </summary>
        public Text txtUpgradeGrowthSkillInfo;

        /// <summary>
        /// 武将详细信息节点
        /// </summary>
        public GameObject goHeroDetail;

        /// <summary>
        /// 武将品级
        /// </summary>
        public Text txtHeroQuality;

        /// <summary>
        /// 字数
        /// </summary>
        public Text txtHeroDetail;

        /// <summary>
        /// 统御力
        /// </summary>
        public Text txtHeroArmy;
        /// <summary>
        /// 攻城力
        /// </summary>
        public Text txtHeroClamp;

        /// <summary>
        /// 感知力
        /// </summary>
        public Text txtHeroEnd;

        /// <summary>
        /// 武将属性节点
        /// </summary>
        public GameObject goHeroAttr;

        /// <summary>
        /// 武将属性
        /// </summary>
        public List<Text> attrList;
        /// <summary>
        /// 物品图标
        /// </summary>
        public GUIMonoBackpackItem itemDetail;
    }
}
