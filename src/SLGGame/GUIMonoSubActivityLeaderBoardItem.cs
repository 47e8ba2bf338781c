using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoSubActivityLeaderBoardItem : _AALBasicUIWndMono
    {
        #region 代码扫描维护的[ Do not edit ] 
        public UnityEngine.UI.Text txtRank;
        public UnityEngine.UI.Text txtWorth;
        public UnityEngine.UI.Text txtPriceless;
        public GameObject goDiamond;
        public UnityEngine.UI.Text txtDiamond;
        public GameObject goReward;
        public GUIMonoBackpackItem monoItemReward;
        public UnityEngine.UI.Image imgBg;
        #endregion
    }
}
