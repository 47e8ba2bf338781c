using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoSubActivityIntegralItem : _AALBasicUIWndMono
    {
        #region 代码扫描维护的[ Do not edit ] 
        public GameObject goComplete;
        public UnityEngine.UI.Text txtTaskTips;
        public UnityEngine.UI.Text txtCurIntegral;
        public UnityEngine.UI.Text txtTargetIntegral;
        public UnityEngine.UI.Text txtWorth;
        public UnityEngine.UI.Text txtPriceless;
        public GameObject goDiamond;
        public UnityEngine.UI.Text txtDiamond;
        public GameObject goReward;
        public GUIMonoBackpackItem monoItemReward;
        #endregion
    }
}
