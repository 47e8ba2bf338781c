/*
 * Binds the generic grid base to GUIMonoRadarGridItem as its item type; it adds nothing else.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoRadarGrid:GarvaFen._TALUGUIMonoGridWnd<GUIMonoRadarGridItem>
	{
	}
}
