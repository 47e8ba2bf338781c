/*
 * The first time this object is enabled with sfxEffectIds set, it queues a next-frame task. That
 * task looks up each id in UiEffectTable and plays the matching effect through ManekiMgr on the
 * given layer, passing this GameObject.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class SLGUiEffectMono : MonoBehaviour
    {
        void OnEnable()
        {
            if (sfxEffectIds != null && !isShow)
            {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => {

                    for (int i = 0; i < sfxEffectIds.Length; i++)
                    {
                        UiEffect effect = UiEffectTable.UiEffectsByKey(sfxEffectIds[i]);
                        Singleton<ManekiMgr>.instance.PlaySfxByMS(Vector3.zero, effect.UiEffectIndex.Value.MainId, effect.UiEffectIndex.Value.SubId, null, layer, gameObject);
                    }
                }));
                // isShow is set when the task is queued, not when it runs, so later enables never
                // queue it again.
                isShow = true;
            }
        }
        public int[] sfxEffectIds;
        public EALUIWndLayer layer;

        private bool isShow = false;
    }
}
