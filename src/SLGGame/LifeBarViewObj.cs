/*
 * Holds one actor's pooled health bar. CreateLifeBar takes a bar from the blood window's pool,
 * keyed by actor type and relation type, records the actor and level data, and fills the bar with
 * the given hp and sp. DestroyLifeBar returns the bar to the pool under the stored actor's type,
 * so it only does something after CreateLifeBar has run.
 */
using UnityEngine;
using Entitas;
using SLGGame.RefData;

namespace SLGGame
{
    public class LifeBarViewObj
    {
        public RectTransform ActorLifeBarGo;
        public WCGGGUIWndBloodBar BloodBar;
        public Actor ActorRef;
        public ActorLvl ActorLvlRef;

        /// <summary>
        /// 创建血条
        /// </summary>
        /// <param name="_actorRef"></param>
        /// <param name="_actorLevelRef"></param>
        /// <param name="_relationType"></param>
        /// <param name="_hp"></param>
        /// <param name="_sp"></param>
        public void CreateLifeBar(Actor _actorRef, ActorLvl _actorLevelRef, BRIDAVEXRelationType _relationType,float _hp, float _sp)
        {
            var bloodBar = SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.popWCGGGUIWndBloodBar(_actorRef.ActorType, _relationType);
            BloodBar = bloodBar;
            ActorLifeBarGo = bloodBar.getGameObj().GetComponent<RectTransform>();
            // The popped bar is set to local position (10000, 0, 0) rather than keeping the
            // position it had when it was pooled.
            ActorLifeBarGo.transform.localPosition = new Vector3(10000, 0, 0);
            ActorLvlRef = _actorLevelRef;
            ActorRef = _actorRef;
            //血条不置灰
            bloodBar.SetBarValueGrayscale(false);
            //设置血条的各种参数
            bloodBar.SetBarValue(_actorRef);
            //刷新血条的量
            bloodBar.RefreshHpBarValue(_hp);
            bloodBar.RefreshSpBarValue(_sp);
        }

        /// <summary>
        /// 销毁血条
        /// </summary>
        public void DestroyLifeBar()
        {
            // Guarded on BloodBar, so a second call does nothing. ActorRef must still be set,
            // because its ActorType picks the pool the bar returns to. ActorRef and ActorLvlRef
            // are left unchanged.
            if (BloodBar != null)
            {
                ActorLifeBarGo = null;
                SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.pushWCGGGUIWndBloodBar(ActorRef.ActorType, BloodBar);
                BloodBar = null;
            }
        }
    }
}
