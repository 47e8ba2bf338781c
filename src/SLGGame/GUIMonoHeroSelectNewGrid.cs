using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 武将选择界面-列表
    /// </summary>
    public class GUIMonoHeroSelectNewGrid : _TALUGUIMonoGridWnd<GUIMonoHeroSelectNewItem>
    {
        /// <summary>
        /// 格子所在的区域（滚动内容）
        /// </summary>
        public RectTransform gridAreaUIObj;
    }

    /// <summary>
    /// 武将选择界面-列表项
    /// </summary>
    public class GUIMonoHeroSelectNewItem : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// 武将头像
        /// </summary>
        public Image imgHeroIcon;

        /// <summary>
        /// 武将头像边框
        /// </summary>
        public Image imgFrame;

        /// <summary>
        /// 背景品阶
        /// </summary>
        public Image imgBgLv;

        /// <summary>
        /// 队伍标识
        /// </summary>
        public GameObject goTeam;
        /// <summary>
        /// 队伍数值
        /// </summary>
        public Image imgTeam;

        /// <summary>
        /// 武将阵营
        /// </summary>
        public Image imgCamp;

        /// <summary>
        /// 兵种
        /// </summary>
        public Image imgArmy;

        /// <summary>
        /// 武将等级
        /// </summary>
        public Text txtHeroLevel;

        /// <summary>
        /// 武将星数
        /// </summary>
        public List<GameObject> goStarList;

        /// <summary>
        /// 武将名字
        /// </summary>
        public Text txtName;

        /// <summary>
        /// 带上红点图标
        /// </summary>
        public GameObject goRedIcon;
        /// <summary>
        /// 选中
        /// </summary>
        public GameObject btnSelected;
        /// <summary>
        /// 选中选中UI
        /// </summary>
        public GameObject goSelected;
    }
}
