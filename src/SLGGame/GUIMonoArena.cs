/*
 * Holds the editor-assigned references for the arena entry window: its close, shop and
 * bronze-arena buttons and a medal text, plus static name and asset path strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace SLGGame
{
    public class GUIMonoArena : _AALBasicUIWndMono
    {
        public static string objName
        {
            get { return "Win_Arena"; }
        }

        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

		public GameObject closeBtn;
		public GameObject shopBtn;
		public GameObject bronzeArenaBtn;

		public Text medalTxt;
	}
}
