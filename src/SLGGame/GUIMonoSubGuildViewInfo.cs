/*
 * Holds the references for a guild member action popup: close, view info, send mail, assist
 * defense, job change and kick buttons.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;

    public class GUIMonoSubGuildViewInfo : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        /// <summary>
        /// RectTransform rather than GameObject, so callers can move or size the popup panel.
        /// </summary>
        public RectTransform goRect;
        public GameObject btnViewInfo;
        public GameObject btnSendMail;
        public GameObject btnAssistDefense;
        public GameObject btnJobChange;
        public GameObject btnKickoutGuild;
    }
}
