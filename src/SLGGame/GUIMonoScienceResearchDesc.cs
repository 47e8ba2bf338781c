/*
 * A description part reused by the science research and level-max windows: next-level text and
 * value, a strength block and a content text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScienceResearchDesc :GarvaFen._AALBasicUIWndMono {
		public Text nextDescTxt;
		public Text nextValueTxt;
		public GameObject nextDescGo;

		public GameObject strengthGo;
		public Text strengthTxt;
		public Text strengthUpTxt;

		public Text contentTxt;
	}
}
