/*
 * Clears every child trail renderer each time the object is enabled, so a re-enabled effect does
 * not draw trails left from its previous position.
 */
using UnityEngine;
using DG.Tweening;

namespace SLGGame
{
    public class WCGSfxComponentList : MonoBehaviour
    {
        private TrailRenderer[] trails;

        private class SfxObject
        {
            public ParticleSystem particle;
            public float originSize;
            public float originSpeed;
        }

        private class TrailObject
        {
            public TrailRenderer trailRenderer;
        }

        private void Awake()
        {
            // Collected once in Awake, so trail renderers added later are not cleared.
            trails = gameObject.GetComponentsInChildren<TrailRenderer>();
        }

        private void OnEnable()
        {
            for (int i = 0; i < trails.Length; i++)
            {
                trails[i].Clear();
            }
        }
    }
}
