/*
 * Container window of GUIMonoHaloItem entries; declares no members of its own.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamHaloGrid : _TALUGUIMonoContainerWnd<GUIMonoHaloItem>
	{
	    
	}
}
