/*
 * Holds one member row: many text fields for the member's stats and times, two panels goBasic and
 * goMore, a goBtn object, and accept, reject and look-over controls.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildMemberItem,来自模板GUIGridCell.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoGuildMemberItem : _TALUGUIMonoGridItem
    {
        public Text txtGuildJob;

        public Text txtName;

        public Text txtLevel;

        public Text txtPower;

        public Text txtHistroyContribution;

        public Text txtTodayContribution;

        public Text txtMilitaryRank;

        public Text txtMerit;

        public Text txtPeakForce;

        public Text txtlastOnlineTime;

        public Text txtCastleLevel;

        public Text txtServerName;

        /// <summary>
        /// GUIMonoSubGuildMember, whose grid holds these rows, has togBasicInfo and togMoreInfo.
        /// Any link between those toggles and these panels is made outside both classes.
        /// </summary>
        public GameObject goBasic;

        public GameObject goMore;

        public GameObject goBtn;

        public GameObject btnAccept;

        public GameObject btnReject;

        public GameObject btnLookOver;

    }
}
