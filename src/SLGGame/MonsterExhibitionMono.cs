/*
 * On Awake, loops the downward move clip from WCGModel on the sprite animator of
 * MonsterExhibition, skipping playback when either the animator or the clip is missing.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class MonsterExhibitionMono : MonoBehaviour
    {
        public WCGSOModel WCGModel;
        public GameObject MonsterExhibition;

        private WCGSpriteAnim actorAnim = null;

        void Awake()
        {
            if (actorAnim == null)
            {
                this.actorAnim = MonsterExhibition.GetComponent<WCGSpriteAnim>();
            }

            var animClip = WCGModel.GetAnim(ESLGActorState.MOVE, BRIDAVEXAnimDirection.DOWN);
            if (this.actorAnim != null && animClip != null)
            {
                var key = ALCommon.mergeInt((int)ESLGActorState.MOVE, (int)BRIDAVEXAnimDirection.DOWN);
                actorAnim.AddAnimation(key, animClip.frameTime, animClip.spriteList, true);
                actorAnim.Play(key, null);
            }
        }
    }
}
