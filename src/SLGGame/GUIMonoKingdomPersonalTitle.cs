using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 主城称号
    /// </summary>
    public class GUIMonoKingdomPersonalTitle : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static so it can be read without an instance. It uses the same path as the guild title
        /// windows, so all title windows sit under one asset location.
        /// </summary>
        static public string assetPath
        {
            // This is a literal kept in each class. A move of the shared location means editing
            // every copy.
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Together with assetPath this identifies this window's object. Renaming the object needs
        /// the same change here.
        /// </summary>
        static public string objName
        {
            // The Personal part keeps this apart from the guild title window, which shares the
            // same path.
            get { return "Win_KingdomPersonalTitle"; }
        }

        /// <summary>
        /// 城堡称号Grid
        /// </summary>
        public GUIMonoKingdomPersonalTitleContainer KingdomPersonalTitleContainerMono;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;
        /// <summary>
        /// 头像
        /// </summary>
        public Image imgIcon;
        /// <summary>
        /// 头像标志
        /// </summary>
        public Image imgKing;
        /// <summary>
        /// 玩家名
        /// </summary>
        public Text txtPlayerTitle;
        /// <summary>
        /// 公会名
        /// </summary>
        public Text txtGuild;

        /// <summary>
        /// 特性
        /// </summary>
        public List<GUIMonoAttribute> attrList;
    }

    /// <summary>
    /// 主城称号-称号列表
    /// </summary>
    public class GUIMonoKingdomPersonalTitleContainer : _TALUGUIMonoContainerWnd<GUIMonoKingdomPersonalTitleItem>
    {

    }

    /// <summary>
    /// 主城称号-称号列表-项
    /// </summary>
    public class GUIMonoKingdomPersonalTitleItem : _AALBasicUIWndMono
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
        /// 公会名字
        /// </summary>
        public Text txtGuild;

        /// <summary>
        /// 遭遇时显示(优)
        /// </summary>
        public GameObject goGoodBg;
        /// <summary>
        /// 遭遇时显示(劣)
        /// </summary>
        public GameObject goBadBg;

        /// <summary>
        /// 特性
        /// </summary>
        public List<GUIMonoAttribute> attrList;

        /// <summary>
        /// 添加节点
        /// </summary>
        public GameObject goAdd;

        /// <summary>
        /// 玩家头像
        /// </summary>
        public Image imgIcon;

        /// <summary>
        /// 取消按钮
        /// </summary>
        public GameObject btnCancle;

        /// <summary>
        /// 选择按钮
        /// </summary>
        public GameObject btnPlayer;
    }

    /// <summary>
    /// 主城称号选择界面
    /// </summary>
    public class GUIMonoKingdomPersonalTitleSelect : _AALBasicUIWndMono
    {

        /// <summary>
        /// Same path as GUIMonoKingdomPersonalTitle, so the two windows differ only by objName.
        /// </summary>
        static public string assetPath
        {
            // Another copy of the shared literal; keep it in step with the others.
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Names the selection window's object under the shared path.
        /// </summary>
        static public string objName
        {
            // Must not match any other objName in these files, since all of them use one path.
            get { return "Win_KingdomPersonalTitleSelect"; }
        }

        /// <summary>
        /// 名称选择列表
        /// </summary>
        public GUIMonoKingdomPersonalTitleSelectGrid KingdomPersonalTitleSelectGridMono;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;
        /// <summary>
        /// 军团成员
        /// </summary>
        public Toggle togSearchGuildMember;
        /// <summary>
        /// 其他
        /// </summary>
        public Toggle togSearchOther;
        /// <summary>
        /// 名称输入
        /// </summary>
        public InputField inputGuildName;
        /// <summary>
        /// 搜索按钮
        /// </summary>
        public GameObject btnSearch;

        /// <summary>
        /// 搜索标签
        /// </summary>
        public GameObject goSearch;

    }

    /// <summary>
    /// 主城称号选择界面-列表
    /// </summary>
    public class GUIMonoKingdomPersonalTitleSelectGrid : _TALUGUIMonoGridWnd<GUIMonoKingdomPersonalTitleSelectItem>
    {

    }

    /// <summary>
    /// 主城称号选择界面-列表项
    /// </summary>
    public class GUIMonoKingdomPersonalTitleSelectItem : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// 选择按钮
        /// </summary>
        public GameObject btnSelect;

        /// <summary>
        /// 头像
        /// </summary>
        public Image imgIcon;

        /// <summary>
        /// 名字
        /// </summary>
        public Text txtName;

        /// <summary>
        /// 遭遇时显示(优)
        /// </summary>
        public GameObject goGoodBg;
        /// <summary>
        /// 遭遇时显示(劣)
        /// </summary>
        public GameObject goBadBg;

        /// <summary>
        /// 军团成员信息
        /// </summary>
        public GameObject goGuildInfo;

        /// <summary>
        /// 军团职位
        /// </summary>
        public Text txtGuildJob;
        /// <summary>
        /// 军团贡献
        /// </summary>
        public Text txtGuildDonate;
    }
}
