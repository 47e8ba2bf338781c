/*
 * Holds the Inspector references for one arena battle record row. It covers rank rise and fall
 * icons with the change count, the opponent's head, level and name, the time, win and lose texts
 * and plates, and buttons to watch the replay, open player info or view statistics.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //战报记录格子
    public class GUIMonoArenaRecordGridItem : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// Rise and fall are separate objects, so a row shows a direction by turning one of them
        /// on.
        /// </summary>
        public GameObject rankUpGo;         //排名上升图标
        public GameObject rankDownGo;       //排名下降图标
        [TransManually]
        public Text rankChangeNumTxt;       //排名升降数量
        public Image headIconImg;          //头像图标
        public Text levelTxt;               //等级
        public Text nameTxt;                //昵称
        public Text timeTxt;                //时间

        public Image attackImg;             //进攻No.1
        public Image defendImg;             //防守No.1

        [TransManually]
        public Text winTxt;
        [TransManually]
        public Text loseTxt;

        public GameObject watchBtn;         //查看战报
        public GameObject playerBtn;        //玩家信息
        public GameObject btnViewStatistic; //查看数据统计

        //胜利与失败底板图片
        public GameObject winGo;
        public GameObject loseGo;
    }
}
