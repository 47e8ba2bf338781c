/*
 * Holds the widgets for the soldier switch window: switch and close buttons and a list of
 * GUIMonoSwitchSoliderItem entries, with the static asset path and object name.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamSwitchSolider : _AALBasicUIWndMono
	{
	    public GameObject btnSwitchSolide;
	
	    public GameObject btnClosed;
	
	    public List<GUIMonoSwitchSoliderItem> SwitchSoliderItemList;
	
	    public static string assetPath
	    {
	        get
	        {
	            return "ui/ui_game";
	        }
	    }
	
	    public static string objName
	    {
	        get
	        {
	            return "Win_TeamSwitchSolider";
	        }
	    }
	}
}
