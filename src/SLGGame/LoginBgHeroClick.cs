/*
 * Drives a Spine login hero. A click plays "RandomIdle" once on track 0, and Update switches back
 * to looping "Idle" once it completes. startingLoop marks the looping state, so clicks during the
 * one-shot animation are ignored.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using Spine.Unity;
using Spine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class LoginBgHeroClick : MonoBehaviour,IPointerClickHandler
    {
        public SkeletonGraphic graphic;
        void Update()
        {
            if (null != graphic && !graphic.startingLoop && graphic.AnimationState.GetCurrent(0).IsComplete)
            {
                graphic.startingLoop = true;
                graphic.AnimationState.SetAnimation(0, "Idle", true);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if(null != graphic && graphic.startingLoop)
            {
                graphic.startingLoop = false;
                graphic.AnimationState.SetAnimation(0, "RandomIdle", false);
            }
        }
    }
}
