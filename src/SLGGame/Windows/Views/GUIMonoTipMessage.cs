/*
 * Holds the view references for the floating tip window: one content text, two animations and a
 * parent node for the tip objects. assetPath and objName give the bundle and object used to load
 * it.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 飘字提示界面：一行提示文字，上升与抖动两段动画，飘字对象放在parentGo下
    /// </summary>
    public class GUIMonoTipMessage : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtContent;
        //上升动画
        public Animation aniUp;
        //重复提示时的抖动动画
        public Animation aniShake;
        //飘字对象的父节点
        public GameObject parentGo;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_TipMessage"; } }
    }
}
