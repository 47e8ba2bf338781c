/*
 * Holds the references for the kingdom announcement window: close, cancel, OK, translate and edit
 * buttons, and the announcement text with its translate tip. The static properties return its
 * fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoKingdomAnnouncement : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnCancel;
        public GameObject btnOK;
        public GameObject btnTranslate;
        public Text txtTranslateTip;
        public GameObject btnEdit;
        public GameObject goAnnounce;
        public Text txtAnnounce;
        public GameObject goTip;
        /// <summary>
        /// Confirmation group; its input field keeps the name inputAnnouceConfirm, which any scene
        /// binding has to match.
        /// </summary>
        public GameObject goAnnounceConfirm;
        public InputField inputAnnouceConfirm;
        public GameObject goNoTip;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_KingdomAnnouncement";
            }
        }
    }
}
