/*
 * A grid of speed-up items; its body is empty and all behavior is inherited.
 */
using UnityEngine;

namespace SLGGame
{
	public class GuiMonoSpeedUpGrid :
	GarvaFen._TALUGUIMonoGridWnd<GuiMonoSpeedUpItem> {

	}
}
