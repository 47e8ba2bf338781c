/*
 * A preview window holding a container of entries and a close button, plus the shared path and its
 * own object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSpecialGiftPreview : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoSpecialGiftPreviewContainer SpecialGiftPreviewContainerMono;

        public GameObject btnClose;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_SpecialGiftPreview"; } }
    }
}
