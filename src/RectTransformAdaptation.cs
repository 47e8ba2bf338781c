/*
 * When the WCGGame singleton reports IsNeedAdaptation, Awake moves this RectTransform's left and
 * right edges 100 units inward. For example, an offsetMin.x of 0 becomes 100 and an offsetMax.x of
 * 0 becomes -100.
 */
using SLGGame;
using UnityEngine;

public class RectTransformAdaptation : MonoBehaviour
{
    private void Awake()
    {
        if (Singleton<WCGGame>.instance.IsNeedAdaptation)
        {
            // The object must carry a RectTransform; otherwise the as-cast yields null.
            RectTransform rect = transform as RectTransform;
            rect.offsetMin = new Vector2(rect.offsetMin.x + 100, rect.offsetMin.y);
            rect.offsetMax = new Vector2(rect.offsetMax.x - 100, rect.offsetMax.y);
        }
    }
}
