/*
 * Holds the main guild information panel: flag, summary texts, an experience slider and text, an
 * announcement editor, buttons for the guild sub-windows, several objects named with a Red suffix,
 * a translate control and a title icon. It declares no methods, so editing, button handling and
 * visibility all live in code that reads these fields.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildInfo,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildInfo : _AALBasicUIWndMono
    {
        public GUIMonoSubGuildFlag monoFlag;

        public Text txtGuildLevel;

        public Text txtGuildName;

        public Text txtPresidentName;

        public Text txtGuildMembers;

        public Text txtGuildLanguage;

        public Text txtGuildPower;

        public Text txtGuildOccupyCity;

        public Text txtApplyMode;

        public Text txtInternalAnn;

        public Slider sliderExp;

        public Text txtExp;

        public Text txtGuildProsperity;

        /// <summary>
        /// goEditAnnouce, btnEdit, btnEditCancel, btnEditOk and inputAnnounce make up the editor,
        /// and nothing here switches it open or closed.
        /// </summary>
        public GameObject goEditAnnouce;

        public GameObject btnEdit;

        public GameObject btnEditCancel;

        public GameObject btnEditOk;

        public InputField inputAnnounce;

        public GameObject btnGuildInfo;

        public GameObject btnAccelerateCoo;

        public GameObject btnGuildManage;

        public GameObject btnGuildImpeach;

        public GameObject btnGuildExit;

        public GameObject btnGuildPub;

        public GameObject btnGuildDonate;

        public GameObject btnGuildTask;

        public GameObject btnSendMail;

        public GameObject btnShop;

        public GameObject btnGift;

        /// <summary>
        /// The names of the four objects with a Red suffix match window classes declared in this
        /// namespace, such as GUIMonoGuildHelp, GUIMonoGuildDonate and GUIMonoGuildPub; other code
        /// sets whether each one is shown.
        /// </summary>
        public GameObject goGuildHelpRed;

        public GameObject goGuildDonateRed;

        public GameObject goGuildPubRed;

        public GameObject goGuildDailyGoalRed;

        public GameObject goGuildGift;

        /// <summary>
        /// btnTranslate pairs with txtTranslateTip; nothing here sets either one.
        /// </summary>
        public GameObject btnTranslate;

        public Text txtTranslateTip;

        public GUIMonoSubTitleIcon monoTitleIcon;
    }
}
