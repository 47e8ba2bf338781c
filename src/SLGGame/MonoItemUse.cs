using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 道具使用界面
    /// </summary>
    public class GUIMonoItemUse : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static so it can be read without an instance. It is the same shared path as the other
        /// windows here.
        /// </summary>
        static public string assetPath
        {
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Identifies the item use window's object under that path. Keep it distinct from the other
        /// names.
        /// </summary>
        static public string objName
        {
            get { return "Win_ItemUse"; }
        }

        /// <summary>
        /// 属性扩展点
        /// </summary>
        public GUIMonoItemUseContainer ItemUseContainerMono;

        /// <summary>
        /// 显示扩展点的时候
        /// </summary>
        public GUIMonoItemUseItem monoExtItem;
        /// <summary>
        /// 没有扩展点的时候
        /// </summary>
        public GUIMonoItemUseItem monoItem;

        /// <summary>
        /// 关闭按钮(底层界面)
        /// </summary>
        public GameObject btnClose;

        /// <summary>
        /// 进度条
        /// </summary>
        public Slider sldRemain;
        /// <summary>
        /// 提示文字
        /// </summary>
        public Text txtTipName;
        /// <summary>
        /// 进度已满
        /// </summary>
        public Text txtFull;
        /// <summary>
        /// 下一次
        /// </summary>
        public Text txtNext;
        /// <summary>
        /// 总量
        /// </summary>
        public Text txtAll;

        /// <summary>
        /// 资源说明(文本框)
        /// </summary>
        public Text txtRecoverTip;

        /// <summary>
        /// 体力说明(文本框)
        /// </summary>
        public Text txtPreTip;
    }

    /// <summary>
    /// 道具扩展点-属性列表
    /// </summary>
    public class GUIMonoItemUseContainer : _TALUGUIMonoContainerWnd<GUIMonoItemUseItem>
    {

    }
}
