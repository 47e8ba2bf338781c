/*
 * Container window of GUIMonoSoliderQueryItem entries; declares no members of its own.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamSoliderGrid : _TALUGUIMonoContainerWnd<GUIMonoSoliderQueryItem>
	{
	    
	}
}
