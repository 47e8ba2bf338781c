/*
 * Holds an icon image and a list of images named startList; declares no behavior.
 */
namespace SLGGame
{
	using UnityEngine;
	using UnityEngine.UI;
	using GarvaFen;
	using System.Collections.Generic;
	
	public class GUIMonoTeamSoliderAttribute : _AALBasicUIWndMono
	{
	    public Image imgIcon;
	
	    public List<Image> startList;
	    
	}
}
