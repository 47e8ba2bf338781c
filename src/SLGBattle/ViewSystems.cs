/*
 * Assembles the presentation systems into one Entitas feature, running loading progress and level
 * and actor loading before rendering, UI, camera, formation and sound. It keeps a reference to the
 * 2D state view system so that Sync can run that system outside the feature's normal pass.
 */
using Entitas;
using UnityEngine;
using SLGBattle.View;

namespace SLGBattle
{
    public sealed class ViewSystems : Feature
    {
        readonly Actor2DModeStateViewSystem m_anim2dStateViewSyste;

        public ViewSystems(Contexts _contexts):base("View Systems")
        {
            Add(new LoadingProgressViewSystem(_contexts)); // 加载进度条系统
            Add(new LoadLevelViewSystem(_contexts));
            Add(new LoadActorsViewSystem(_contexts));
            Add(new ActorCreateViewSystem(_contexts));
            m_anim2dStateViewSyste = new Actor2DModeStateViewSystem(_contexts);
            Add(m_anim2dStateViewSyste);
            Add(new RenderDirectionViewSystem(_contexts));
            Add(new RenderPositionViewSystem(_contexts));
            Add(new BulletCreateViewSystem(_contexts));
            Add(new BattleReactiveUiViewSystem(_contexts));
            Add(new ActorLifeBarViewSystem(_contexts));
            Add(new CameraFollowViewStstem(_contexts));
            Add(new FormationViewSystem(_contexts));
            Add(new SoundManViewSystem(_contexts));
        }

        /// <summary>
        /// Executes only the 2D state view system, on top of the run it already gets as a child of
        /// this feature, so callers can refresh animation state on demand.
        /// </summary>
        public void Sync()
        {
            if(m_anim2dStateViewSyste != null)
            {
                m_anim2dStateViewSyste.Execute();
            }
        }
    }
}
