/*
 * Holds the widgets for the visit team editor window. It repeats the team edit layout: halo, two
 * skill slots with lock states, supply and close buttons, per-slot detail items, team list, siege
 * slot, hero select grid with four category toggles, and siege equipment select. It adds a box
 * panel with image, name, rate, show and hide texts, rate sliders, a switch button, and a box
 * reward panel with backpack items. The static objName returns "Win_VisitTeamEidt" exactly, so any
 * lookup by that name must match this spelling.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitTeamEditor : _AALBasicUIWndMono
	{
	    public GameObject btnHalo;
	
	    public GameObject btnFirstSkillLock;
	
	    public GameObject btnSecondSkillLock;
	
	    public GameObject goAddFirstSkill;
	
	    public GameObject goAddSecondSkill;
	
	    public GameObject btnTeamSkill1;
	
	    public GameObject btnTeamSkill2;
	
	    public GameObject btnSupplyComplete;
	
	    public GameObject btnSupply;
	
	    public GameObject btnAutoSupply;
	
	    public GameObject btnClosed;
	
	    public GameObject goMark;
	
	    public GameObject goEffect;
	
	    public Image imgFirstSkill;
	
	    public Image imgSecondSkill;
	
	    public Text txtFirstSkill;
	
	    public Text txtSecondSkill;
	
	    public Text txtSkillLock1;
	
	    public Text txtSkillLock2;
	
	    /// <summary>
	    /// Same item type as GUIMonoTeamEdit.teamDetailItemList, so each entry carries its own
	    /// GUITeamDropMeMono drop target.
	    /// </summary>
	    public List<GUIMonoTeamDetailItem> teamDetailItemList;
	
	    public List<GUIMonoTeamListItem> teamListItemList;
	
	    public List<GUIMonoHaloItem> haloItemList;
	
	    public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
	
	    public GameObject goHeroSelect;
	
	    public GUIMonoHeroSelectGrid heroSelectGrid;
	
	    public GameObject btnClosedHeroSelect;
	
	    public GameObject goSiegeEquipmentSelect;
	
	    public List<GUIMonoSiegeEquipMentItem> gUIMonoSiegeEquipMentItem;
	
	    public Toggle togAll;
	
	    public Toggle togHistory;
	
	    public Toggle togMyth;
	
	    public Toggle togFantasy;
	
	    public Image boxImg;
	
	    public Text boxNameTxt;
	
	    public Text boxRateTxt;
	
	    public Text boxShowTxt;
	
	    public Text boxHideTxt;
	
	    /// <summary>
	    /// Several rate sliders, set independently of boxRateTxt.
	    /// </summary>
	    public Slider[] boxRateSldArray;
	
	    public GameObject boxSwitchBtn;
	
	    public GameObject boxRewardGo;
	
	    public List<GUIMonoBackpackItem> boxRewardItemList;
	    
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
	            return "Win_VisitTeamEidt";
	        }
	    }
	}
}
