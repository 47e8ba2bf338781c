/*
 * Container window that holds one reference per sub-panel, a grid of GuiMonoSoliderManageItem
 * entries and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoSoliderManage : _AALBasicUIWndMono
    {
        public GUIMonoSubBarrack subBarrack;
        public GUIMonoSubHospital subHospital;
        public GUIMonoSubAstrologyTree subastrologyTree;
        public GUIMonoSoliderSubScience scienceWnd;
        public GUIMonoSoliderSubApparatus subApparatusWnd;
        /// <summary>
        /// Same type as subBarrack, but the two fields are separate GUIMonoSubBarrack instances.
        /// </summary>
        public GUIMonoSubBarrack subMagicBarrack;

        public GuiMonoSoliderManageGrid listGird;

        public GameObject closeBtn;

        #region 界面静态参数
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_SoliderManage"; } }
        #endregion 界面静态参数
    }
}
