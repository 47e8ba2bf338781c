using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 太守府
    /// </summary>
    public class GUIMonoBuildingSetJob : _AALBasicUIWndMono
    {

        /// <summary>
        /// Static so it can be read without an instance. It is the same shared path as the other
        /// windows in these files.
        /// </summary>
        static public string assetPath
        {
            // This literal is repeated per class, so changing the location means editing each
            // copy.
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Identifies this window's object under assetPath. A renamed object needs the same change
        /// here.
        /// </summary>
        static public string objName
        {
            // Distinct from every other objName here, since all of them share one path.
            get { return "Win_BuildingSetJob"; }
        }
        /// <summary>
        /// 设置职位选择
        /// </summary>
        public GUIMonoBuildingSetJobContainer BuildingSetJobContainerMono;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;

        /// <summary>
        /// 头部节点
        /// </summary>
        public GameObject goHead;

        /// <summary>
        /// 底部节点
        /// </summary>
        public GameObject goFoot;

        /// <summary>
        /// 按钮节点
        /// </summary>
        public GameObject goBtn;

        /// <summary>
        /// 武将选择
        /// </summary>
        public GUIMonoSubHeroSelect monoSubHeroSelect;
    }

    /// <summary>
    /// 设置职位-列表
    /// </summary>
    public class GUIMonoBuildingSetJobContainer : _TALUGUIMonoContainerWnd<GUIMonoBuildingSetJobItem>
    {

    }

    /// <summary>
    /// 建设局-职位-项
    /// </summary>
    public class GUIMonoBuildingSetJobItem : _AALBasicUIWndMono
    {
        /// <summary>
        /// 左右节点
        /// </summary>
        public List<GUIMonoBuildingSetJobSubItem> itemList;

        /// <summary>
        /// 锁定状态
        /// </summary>
        public Image imgIcon;

        /// <summary>
        /// 锁定节点
        /// </summary>
        public GameObject goLock;

        /// <summary>
        /// 锁定文字
        /// </summary>
        public Text txtLock;
    }

    /// <summary>
    /// 设置职位-项目
    /// </summary>
    public class GUIMonoBuildingSetJobSubItem : _AALBasicUIWndMono
    {
        /// <summary>
        /// 职位类型
        /// </summary>
        public int setjobIndex;

        /// <summary>
        /// 选择武将头像框
        /// </summary>
        public GUIMonoHeroIconItem heroSelect;

        /// <summary>
        /// 添加节点
        /// </summary>
        public GameObject goAdd;
        /// <summary>
        /// 锁定节点
        /// </summary>
        public GameObject goLock;
        /// <summary>
        /// 红点
        /// </summary>
        public GameObject goRedIcon;
        /// <summary>
        /// 选择按钮
        /// </summary>
        public GameObject btnSelect;

        /// <summary>
        /// 拖拽
        /// </summary>
        public GUIMonoBuildingSetJobSubDragItem dragItem;

        /// <summary>
        /// 等级
        /// </summary>
        public Text txtLv;
        /// <summary>
        /// 名字
        /// </summary>
        public Text txtName;
        /// <summary>
        /// 特性
        /// </summary>
        public List<GUIMonoAttribute> attributeList;
        /// <summary>
        /// 属性加成tips显示按钮
        /// </summary>
        public GameObject btnAttrTips;
        /// <summary>
        /// 属性加成tips显示
        /// </summary>
        public GameObject goAttrTips;
        /// <summary>
        ///详细特性
        /// </summary>
        public List< GUIMonoAttribute> attributeListTips;
	}
}
