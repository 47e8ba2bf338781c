/*
 * On every pointer click, sends a UI_CLICK message carrying this game object, so receivers know
 * which control was clicked.
 */
namespace SLGGame
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class SLGToggleClickSound : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
    {
        public SLGToggleClickSound()
        {
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UI_CLICK, base.gameObject);
        }
    }
}
