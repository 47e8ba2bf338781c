/*
 * Holds the Inspector references for the team summary item: a team button, the team count text,
 * and the power text with its icon.
 */
using UnityEngine.UI;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //战斗数据（队伍数量+战斗力数量）
    public class GUIMonoArenaTeamItem : _AALBasicUIWndMono
    {
        public GameObject goPower;                        //战斗力图标
        public GameObject btnTeam;                        //队伍按钮（缓存队伍）

        public Text txtTeamNum;                        //队伍数量
        public Text txtPowerNum;                          //战斗力数量

    }
}
