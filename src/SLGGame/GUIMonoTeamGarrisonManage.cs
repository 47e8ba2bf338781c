/*
 * Holds the widgets for the team garrison management window: halo and close buttons, a send-back
 * button, the army count text, two GUIMonoTeamSkillItem slots, garrison hero and list items, the
 * siege slot and the halo items.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamGarrisonManage : _AALBasicUIWndMono
	{
	    public GameObject btnHalo;
	
	    public GameObject btnClosed;
	
	    public GameObject btnSendBack;
	
	    public Text txtArmyNum;
	
	    public GUIMonoTeamSkillItem teamSkillItem1;
	
	    public GUIMonoTeamSkillItem teamSkillItem2;
	
	    /// <summary>
	    /// Despite the name, this list holds GUIMonoGarrisonHeroItem, not GUIMonoTeamDetailItem.
	    /// </summary>
	    public List<GUIMonoGarrisonHeroItem> teamDetailItemList;
	
	    public List<GUIMonoGarrisonListItem> teamListItemList;
	
	    public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
	
	    public List<GUIMonoHaloItem> haloItemList;
	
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
	            return "Win_TeamGarrisonManage";
	        }
	    }
	}
}
