// Stand-in for DOTween Pro's DOTweenAnimation component: a tween set up on the object (its fields), made when the object wakes, played
// at once when autoPlay is on, and restarted by id.
using UnityEngine;

namespace DG.Tweening
{
    public enum DOTweenAnimationType { None = 0, Move = 1, LocalMove = 2, Scale = 5 }

    public class DOTweenAnimation : MonoBehaviour
    {
        public string id = "";
        public DOTweenAnimationType animationType = DOTweenAnimationType.LocalMove;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public bool autoPlay = true;
        public bool autoKill = true;
        public Vector3 endValueV3;

        Tween m_tween;

        void Awake()
        {
            Transform t = transform;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    m_tween = DOTween.Track(new ValueTweener<Vector3>(() => t.position, v => t.position = v, endValueV3, duration, (a, b, f) => a + (b - a) * f));
                    break;
                case DOTweenAnimationType.LocalMove: m_tween = t.DOLocalMove(endValueV3, duration); break;
                case DOTweenAnimationType.Scale: m_tween = t.DOScale(endValueV3, duration); break;
                default: return;
            }
            m_tween.SetEase(easeType).SetId(id).SetAutoKill(autoKill);
            m_tween.target = this;
            if (!autoPlay) m_tween.playing = false;
        }

        /// <summary>Restarts every tween with this id (this component's among them when its id matches).</summary>
        public void DORestartById(string id) { DOTween.Restart(id); }
    }
}
