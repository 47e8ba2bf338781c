/*
 * Holds one guild row. Both GUIMonoGuildJoinGrid and GUIMonoGuildInviteGrid use it. It has a flag,
 * guild texts, a validity-period text and a set of action controls. It declares no methods, so
 * other code decides which controls each row shows.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildListItem,来自模板GUIGridCell.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildListItem : _TALUGUIMonoGridItem
    {
        public GUIMonoSubGuildFlag monoFlag;

        public Text txtGuildLevel;

        public Text txtGuildName;

        public Text txtGuildMembers;

        public Text txtGuildLanguage;

        public Text txtGuildPower;

        public Text txtGuildOccupyCity;

        public Text txtGuildAnnounce;

        /// <summary>
        /// All action controls are GameObjects, and none of them is hidden here, so each grid that
        /// shares this row has to set the visible subset itself.
        /// </summary>
        public GameObject btnLookInfo;

        public GameObject btnApply;

        public GameObject btnJoin;

        public GameObject btnApplyed;

        public GameObject btnCancelApp;

        public GameObject btnReject;

        public GameObject btnAccept;

        public Text txtValidtyPeriod;

    }
}
