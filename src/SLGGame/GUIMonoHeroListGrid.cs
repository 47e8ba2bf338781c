/*
 * Fixes the grid base's item type to GUIMonoHeroListItem and adds no members.
 */
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroListGrid : _TALUGUIMonoGridWnd<GUIMonoHeroListItem>
	{
	}
}
