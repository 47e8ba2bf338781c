/*
 * Holds the widgets for the soldier query window: five soldier type toggles, the soldier grid and
 * a close button, with the static asset path and object name.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamSoliderQuery : _AALBasicUIWndMono
	{
	    public Toggle togDwarf;
	
	    public Toggle togWing;
	
	    public Toggle togRaider;
	
	    public Toggle togArcher;
	
	    public Toggle togWitch;
	
	    public GUIMonoTeamSoliderGrid teamSoliderGrid;
	
	    public GameObject btnClosed;
	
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
	            return "Win_SoliderQuery";
	        }
	    }
	}
}
