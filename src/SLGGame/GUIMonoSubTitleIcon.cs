/*
 * Holds a title icon: image, button, tip object, and two texts, one of them for a single title.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubTitleIcon:GarvaFen._AALBasicUIWndMono
	{
        public Image imgTitle;
        public GameObject btnTitle;
        public GameObject goTip;
        public Text txtTitle;
        public Text txtSingleTitle;
    }
}
