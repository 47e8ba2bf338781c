/*
 * Holds the spinning circle, the tip object and the tip text of a waiting screen, with the asset
 * path and object name it loads from.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 转圈等待界面: 转动的圆圈与提示文字
    /// </summary>
    public class PGUIMonoCircle : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/plat_ui.unity3d"; } }
        public static string objName { get { return "Win_Circle"; } }

        public RectTransform circleTrans;
        public GameObject goTip;
        public Text txtTip;
    }
}
