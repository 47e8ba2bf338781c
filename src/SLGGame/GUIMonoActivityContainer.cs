/*
 * Container window for GUIMonoActivityItem entries; it adds no members of its own.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	public class GUIMonoActivityContainer : _TALUGUIMonoContainerWnd<GUIMonoActivityItem>
	{
	}
}
