/*
 * Holds the widgets for the visit team window: a close button and an array of
 * GuiMonoVisitTeamGridItem entries, with the static asset path and object name.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitTeam : _AALBasicUIWndMono
	{
	    public GameObject closeBtn;
	
	    public GuiMonoVisitTeamGridItem[] teamItemArray;
	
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
	            return "Win_Visitteam";
	        }
	    }
	}
}
