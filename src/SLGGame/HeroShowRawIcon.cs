/*
 * Turns pointer input on a hero display into actions on the ActorExhibitionMgr singleton.
 * Horizontal drags rotate the displayed model, and a click either plays an animation or passes the
 * click on, depending on the display type.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using GarvaFen;
using static SLGGame.HeroModule;

namespace SLGGame
{
    [Hotfix]
    public class HeroShowRawIcon : MonoBehaviour, IDragHandler, IPointerClickHandler, IEndDragHandler
    {
        private RawImage _rawImage;
        private bool _m_IsDrag;

        private void Awake()
        {
        }

        public void OnDrag(PointerEventData eventData)
        {
            _m_IsDrag = true;
            if (Singleton<ActorExhibitionMgr>.instance.HeroExhibition != null && Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.Model)
            {
                Transform transform = Singleton<ActorExhibitionMgr>.instance.HeroExhibition.transform;
                // Only Model displays rotate. A drag of 10 units to the right lowers the Y angle
                // by 10 degrees.
                transform.localEulerAngles = transform.localEulerAngles + new Vector3(0, -eventData.delta.x, 0);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Clicks are ignored while _m_IsDrag is set, which lasts from the first drag event
            // until OnEndDrag.
            if (Singleton<ActorExhibitionMgr>.instance.HeroExhibition != null && !_m_IsDrag)
            {
                if (Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.Model)
                {
                    Singleton<ActorExhibitionMgr>.instance.PlayAnim();
                }
                else if (Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.ActorUI)
                {
                    Singleton<ActorExhibitionMgr>.instance.OnClickHero();
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            _m_IsDrag = false;
        }
    }
}
