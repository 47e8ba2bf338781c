/*
 * Holds a skill's icon image and name text; declares no behavior.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamSkillItem : _AALBasicUIWndMono
	{
	    public Image imgSkillIcon;
	
	    public Text txtSkillName;
	    
	}
}
