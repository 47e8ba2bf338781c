/*
 * Holds one node of a science tree: an id, an enter button, connector line objects and the shared
 * research icon.
 */
using UnityEngine;

namespace SLGGame
{
	public class GUIMonoScienceItem : GarvaFen._AALBasicUIWndMono {
		public int scienceId;

		public GameObject enterBtn;
		public GameObject upLineGo;
		public GameObject downLineGo;
		public GameObject upHorizontalLineGo;
		public GUIMonoScienceResearchIcon icon;
	}
}
