/*
 * Holds the scene references for one special-damage tip: the Animator that plays it, the Text for
 * its count, and a disableTime duration.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

//------------------------------------------------------------------------------------------
//                  常规特殊伤害显示单元
//-------------------------------------------------------------------------------------------

namespace SLGGame
{
    public class WCGGGUIMonoSpecialHurtTipInfo : _AALBasicUIWndMono
    {
        public Animator anim;
        public Text txtSpecialHurtCount;
        public float disableTime;
    }
}
