/*
 * Binds the download window's close button, progress slider, button image and texts, and keeps the
 * timer and frame counter used by Update.
 */
using UnityEngine;
using Entitas;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoExternalDownload : _AALBasicUIWndMono
	{
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ExternalDownload"; } }

        public GameObject btnClose;
        public Slider sldProgress;
        public Image imgBtn;
        public Text txtProgress;
        public Text txtDescribe;
        public Text txtRandom;

        /// <summary>
        /// Realtime stamp of the last random line change; 0 until the first change.
        /// </summary>
        private float lastShowTime;
        private int count;
    }
}
