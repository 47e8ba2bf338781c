/*
 * Holds inspector-assigned references for a window with a raw image, texts for name, level, HP,
 * soldier weight and physical and magic attack and defense, and a list of skill slots; it has no
 * logic of its own.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoArmsDetail : _AALBasicUIWndMono
    {
        public GameObject btnClosed;
        public RawImage rawHeroShow;

        public Text txtName;
        public Text txtLv;
        public Text txtHp;
        public Text txtSoldierWeight;

        public Text txtPhyAtk;
        public Text txtMagAtk;
        public Text txtPhyDef;
        public Text txtMagDef;
        public List<GUIMonoSubHeroSkill> skillList;

        #region 界面静态参数
        /// <summary>
        /// Both properties are static, so they can be read without an instance, and each returns a
        /// fixed string.
        /// </summary>
        public static string assetPath  { get { return "ui/ui_game"; } }
        public static string objName    { get { return "Win_ArmsDetail"; } }
        #endregion
    }
}
