/*
 * Holds the widgets for the team edit window: march tip, halo button and halo items, two team
 * skill slots with lock states, garrison, retreat and supply buttons, per-slot detail items, the
 * team list, and the siege slot. A hero select panel with a grid and four category toggles, and a
 * siege equipment select panel, sit alongside. The drag handlers GUITeamDetailMoveMono and
 * GUITeamDropMeMono keep their drag state, DragHeroID and DragRefresh, on the window that pairs
 * with this class rather than here.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamEdit : _AALBasicUIWndMono
	{
	    public GameObject goMarchTip;
	
	    public GameObject btnHalo;
	
	    public GameObject btnFirstSkillLock;
	
	    public GameObject btnSecondSkillLock;
	
	    public GameObject goAddFirstSkill;
	
	    public GameObject goAddSecondSkill;
	
	    public GameObject btnGarrison;
	
	    public GameObject btnRetreat;
	
	    public GameObject btnTeamSkill1;
	
	    public GameObject btnTeamSkill2;
	
	    public GameObject btnSupplyComplete;
	
	    public GameObject btnSupply;
	
	    public GameObject btnAutoSupply;
	
	    public GameObject btnClosed;
	
	    public GameObject goMark;
	
	    public GameObject goEffect;
	
	    public GameObject goArmUp;
	
	    public Image imgArmIcon;
	
	    public Image imgFirstSkill;
	
	    public Image imgSecondSkill;
	
	    public Text txtMarchTip;
	
	    public Text txtTroops;
	
	    public Text txtWeight;
	
	    public Text txtFirstSkill;
	
	    public Text txtSecondSkill;
	
	    public Text txtSkillLock1;
	
	    public Text txtSkillLock2;
	
	    /// <summary>
	    /// One GUIMonoTeamDetailItem per hero position; each item's teamDropMeMono is the drop
	    /// target for that position.
	    /// </summary>
	    public List<GUIMonoTeamDetailItem> teamDetailItemList;
	
	    public List<GUIMonoTeamListItem> teamListItemList;
	
	    public List<GUIMonoHaloItem> haloItemList;
	
	    public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
	
	    public GameObject goClosedSelect;
	
	    public GameObject goHeroSelect;
	
	    public GameObject goSiegeEquipmentSelect;
	
	    public List<GUIMonoSiegeEquipMentItem> gUIMonoSiegeEquipMentItem;
	
	    public GUIMonoHeroSelectGrid heroSelectGrid;
	
	    public GameObject btnClosedHeroSelect;
	
	    /// <summary>
	    /// The four toggles sit beside heroSelectGrid in the hero select panel.
	    /// </summary>
	    public Toggle togAll;
	
	    public Toggle togHistory;
	
	    public Toggle togMyth;
	
	    public Toggle togFantasy;
	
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
	            return "Win_TeamEdit";
	        }
	    }
	}
}
