/*
 * Holds the altar window's UI references and no logic. These include the integral slider and
 * texts, the normal and advanced single and ten-draw buttons with their reel or diamond cost
 * displays, and the reward chest states. They also include the free-draw timers, the top, left,
 * right and mask animations, the effect objects, and a skip button. Other code reads these fields.
 * The static path and name are constant strings.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoAltar : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Altar"; } }

        /// <summary>
        /// These are only defaults and assigned values replace them. As given, callbackTime (5.8)
        /// is 1.2 below effectTime (7.0).
        /// </summary>
        public float effectTime = 7.0f;
        public float callbackTime = 5.8f;

        public GameObject btnClose;
        public Slider sliderIntegral;
        public Text txtIntegral;
        public Text txtIntegralLimit;
        public Text txtNormalDraw;
        public Text txtAdvanceDraw;
        public Text txtNormalOneceDrawNum;
        public Text txtNormalTenDrawNum;
        public GameObject goOnceReel;
        public GameObject goOnceDiamond;
        public Text txtOnceDiamond;
        public GameObject goTenReel;
        public GameObject goTenDiamond;
        public Text txtTenDiamond;
        public GameObject btnOneNormalDraw;
        public GameObject btnTenNormalDraw;
        public GameObject btnOneAdvanceDraw;
        public GameObject btnTenAdvanceDraw;
        public GameObject btnReward;
        public GameObject goUnOpenReward;
        public GameObject goOpenedReward;
        /// <summary>
        /// tweenTop is a legacy Animation, unlike the three DOTweenAnimation fields below, so it is
        /// driven through a different API.
        /// </summary>
        public Animation tweenTop;
        public DG.Tweening.DOTweenAnimation tweenLeft;
        public DG.Tweening.DOTweenAnimation tweenRight;
        public DG.Tweening.DOTweenAnimation tweenDarkMask;
        public GameObject goEffect;
        public Text txtRemainFreeTime;
        public GameObject goOneDraw;
        public GameObject goFree;

        public GameObject goNormalOneDraw;
        public GameObject txtNormalFree;
        public Text txtRemainNormalTime;
        public GameObject goEffectNormal;
        public GameObject goEffectAdvance;

        public List<GameObject> goShowList;
        public GameObject btnSkipEffect;

        public GameObject goNormalTenTimesTips;
        public GameObject goFirstTenTimesTips;
    }
}
