using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 主城称号
    /// </summary>
    public class GUIMonoKingdomGuildTitle : _AALBasicUIWndMono
    {

        /// <summary>
        /// Static so it can be read without a window instance. Every window in these files returns
        /// the same path, so they share one asset location.
        /// </summary>
        static public string assetPath
        {
            // This is a literal repeated in each class. Moving the shared location means editing
            // every copy, including the selection window's below.
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Together with assetPath this names this window's object. A renamed object needs the same
        /// change here.
        /// </summary>
        static public string objName
        {
            // Must stay distinct from the other windows' names, since they all share one
            // assetPath.
            get { return "Win_KingdomGuildTitle"; }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;

        /// <summary>
        /// 称号
        /// </summary>
        public List<GUIMonoKingdomGuildTitleItem> guildTitleItemList;

    }

    /// <summary>
    /// 主城称号
    /// </summary>
    public class GUIMonoKingdomGuildTitleItem : _AALBasicUIWndMono
    {

        /// <summary>
        /// 头像框
        /// </summary>
        public Image imgPlayerTitle;

        /// <summary>
        /// 头像框名字
        /// </summary>
        public Text txtPlayerTitle;
        /// <summary>
        /// 军团名字
        /// </summary>
        public Text txtGuild;

        /// <summary>
        /// 特性
        /// </summary>
        public List<GUIMonoAttribute> attrList;

        /// <summary>
        /// 添加节点
        /// </summary>
        public GameObject goAdd;

        /// <summary>
        /// 添加按钮
        /// </summary>
        public GameObject btnAdd;

        /// <summary>
        /// 军团按钮
        /// </summary>
        public GameObject btnGuild;

        /// <summary>
        /// 军团标志
        /// </summary>
        public GUIMonoSubGuildFlag monoGulidFlag;

        /// <summary>
        /// 取消按钮
        /// </summary>
        public GameObject btnCancle;
    }

    /// <summary>
    /// 主城称号选择界面
    /// </summary>
    public class GUIMonoKingdomGuildTitleSelect : _AALBasicUIWndMono
    {

        /// <summary>
        /// Same path as GUIMonoKingdomGuildTitle, so only objName tells the two windows apart.
        /// </summary>
        static public string assetPath
        {
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Differs from the title window only by the Select suffix. The two must not collide under
        /// the shared path.
        /// </summary>
        static public string objName
        {
            get { return "Win_KingdomGuildTitleSelect"; }
        }

        /// <summary>
        /// 城堡称号选择列表
        /// </summary>
        public GUIMonoKingdomGuildTitleSelectGrid KingdomGuildTitleSelectGridMono;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;
        /// <summary>
        /// 军团名称输入
        /// </summary>
        public InputField inputGuildName;
        /// <summary>
        /// 搜索按钮
        /// </summary>
        public GameObject btnSearch;
    }

    /// <summary>
    /// 主城称号选择界面-列表
    /// </summary>
    public class GUIMonoKingdomGuildTitleSelectGrid : _TALUGUIMonoGridWnd<GUIMonoKingdomGuildTitleSelectItem>
    {

    }

    /// <summary>
    /// 主城称号选择界面-列表项
    /// </summary>
    public class GUIMonoKingdomGuildTitleSelectItem : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// 查看按钮
        /// </summary>
        public GameObject btnView;
        /// <summary>
        /// 选择按钮
        /// </summary>
        public GameObject btnSelect;
        /// <summary>
        /// 军团标志
        /// </summary>
        public GUIMonoSubGuildFlag monoGulidFlag;

        /// <summary>
        /// 军团名称
        /// </summary>
        public Text txtGuildCode;
        /// <summary>
        /// 军团名称
        /// </summary>
        public Text txtGuildName;
        /// <summary>
        /// 军团等级
        /// </summary>
        public Text txtLevel;
        /// <summary>
        /// 军团排名
        /// </summary>
        public Text txtRank;
        /// <summary>
        /// 军团成员
        /// </summary>
        public Text txtMember;
        /// <summary>
        /// 军团领地
        /// </summary>
        public Text txtOccupy;
        /// <summary>
        /// 军团语言
        /// </summary>
        public Text txtLang;
    }
}
