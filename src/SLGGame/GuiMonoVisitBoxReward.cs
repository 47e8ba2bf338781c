/*
 * Holds the widgets for the box reward window: a close button and an array of GuiMonoVisitBoxItem
 * entries, with the static asset path and object name.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitBoxReward : _AALBasicUIWndMono
	{
	    public GameObject closeBtn;
	
	    public GuiMonoVisitBoxItem[] boxItemArray;
	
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
	            return "Win_Boxreward";
	        }
	    }
	}
}
