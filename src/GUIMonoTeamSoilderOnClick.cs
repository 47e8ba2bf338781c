/*
 * When a pointer is released over this object, shows a tip message with the localized
 * "CantAllocateByAuto" text through the shared tip window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using SLGGame;

public class GUIMonoTeamSoilderOnClick : MonoBehaviour, IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("CantAllocateByAuto"));
    }
}
