/*
 * Holds the Inspector references for the arena settlement window shown after a fight. It has win
 * and lose plates, a mirrored set of name, head, level and rank change fields for our side and for
 * the enemy, and buttons for details, close and playback. It also holds a first win icon, the step
 * count of this fight and one reward item with its icon and count.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //竞技场结算
    public class GUIMonoArenaSettlement : _AALBasicUIWndMono
    {
        public GameObject winGo;                    //胜利底板
        public GameObject loseGo;                   //失败底板

        public Text myNameTxt;                      //昵称
        public Image myHeadIcon;                    //头像图片
        public Text myLevelTxt;                     //等级数

        /// <summary>
        /// Up, down and unchanged are three separate objects; a caller shows one of them and puts
        /// the change amount in the number text.
        /// </summary>
        public GameObject myRankChangeUpGo;        //排名上升
        public GameObject myRankChangeDownGo;      //排名下降
        public Text myRankChangeNumTxt;            //数量
        public GameObject myChangeGo;              //不变

        /// <summary>
        /// The e-prefixed fields mirror the my-prefixed ones for the opponent's side.
        /// </summary>
        public Text eNameTxt;
        public Image eHeadIcon;
        public Text eLevelTxt;

        public GameObject eRankChangeUpGo;        //排名上升
        public GameObject eRankChangeDownGo;      //排名下降
        public Text eRankChangeNumTxt;
        public GameObject eChangeGo;              //不变

        public GameObject detailsBtn;              //详细信息
        public GameObject closeBtn;                //关闭
        public GameObject playBackBtn;             //回放

        public GameObject firstWinGo;              //首胜图标

        //本次战斗步数
        [TransManually]
        public Text countTxt;

        //奖励物品
        public GameObject goAward;                  // 奖励物品父节点

        public Image imgAward;                 // 奖励物品图标

        public Text txtAwardNum;               // 奖励物品数量

        public static string assetPath
        {
            get
            {
                return "ui/ui_battle";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaSettlement";
            }
        }
    }
}
