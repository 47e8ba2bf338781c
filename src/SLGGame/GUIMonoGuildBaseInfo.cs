/*
 * Binds the guild base info window: a flag, texts for the guild's level, name, members, language,
 * power, occupied city, apply mode and announcement, and a mail button. Three groups follow:
 * application action buttons under goBtn, the announcement editor, and translation controls with a
 * title icon.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildBaseInfo : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GuildBaseInfo"; } }

        public GameObject btnClose;
        public GUIMonoSubGuildFlag monoFlag;
        public Text txtGuildLevel;
        public Text txtGuildName;
        public Text txtGuildMembers;
        public Text txtGuildLanguage;
        public Text txtGuildPower;
        public Text txtGuildOccupyCity;
        public Text txtApplyMode;
        public Text txtAnnouncement;
        public GameObject btnMail;
        

        /// <summary>
        /// Seven buttons covering apply, join, applied, cancel, reject and accept, grouped under
        /// goBtn.
        /// </summary>
        public GameObject goBtn;
        public GameObject btnApply;
        public GameObject btnJoin;
        public GameObject btnApplyed;
        public GameObject btnCancelApp;
        public GameObject btnReject;
        public GameObject btnAccept;

        /// <summary>
        /// The edit, cancel and ok buttons work with inputAnnounce as the announcement editing set.
        /// </summary>
        public GameObject goEditAnnouce;
        public GameObject btnEdit;
        public GameObject btnEditCancel;
        public GameObject btnEditOk;
        public InputField inputAnnounce;

        public GameObject btnTranslate;
        public Text txtTranslateTip;
        public GUIMonoSubTitleIcon monoTitleIcon;
    }
}
