/*
 * Fixes the grid base's item type to GUIMonoHeroManualListItem and adds no members.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroManualListGrid : _TALUGUIMonoGridWnd<GUIMonoHeroManualListItem>
	{
	}
}
