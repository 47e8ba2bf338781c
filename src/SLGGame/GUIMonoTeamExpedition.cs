/*
 * Holds the widgets for the team expedition window: change-team, battle, edit, close and retreat
 * buttons, resource point and gather info, garrison, recall and city wall garrison controls, and a
 * battle level button. It also carries march cost, time and target texts, troop and weight texts,
 * the two team skill slots with lock states, halo items, the per-slot detail items, the team list
 * and the siege slot. The detail, team list, halo and siege fields reuse the same item types as
 * GUIMonoTeamEdit.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamExpedition : _AALBasicUIWndMono
	{
	    public GameObject btnEexpeditionChangeTeam;
	
	    public GameObject btnBattleChange;
	
	    public GameObject btnChangeTeam;
	
	    public GameObject btnBattle;
	
	    public GameObject btnEdit;
	
	    public GameObject btnClosed;
	
	    public GameObject btnRetreat;
	
	    public GameObject goMark;
	
	    public GameObject btnAutoSupply;
	
	    /// <summary>
	    /// goResPoint, goGarrison, goBattle, goWallGarrision and goRetreatGarrision are separate
	    /// root objects within this window.
	    /// </summary>
	    public GameObject goResPoint;
	
	    public GameObject goGOInfo;
	
	    public GameObject goGarrison;
	
	    public GameObject btnGarrisonRecall;
	
	    public GameObject goBattle;
	
	    public GameObject btnBattleLevel;
	
	    public GameObject btnCityWallGarrision;
	
	    public GameObject btnCityWallRetreat;
	
	    public GameObject goWallGarrision;
	
	    public GameObject goRetreatGarrision;
	
	    public GameObject btnRetreatGarrision;
	
	    /// <summary>
	    /// Target and march info texts; txtGatherCount and txtGatherTime go with imgResource for
	    /// the resource target.
	    /// </summary>
	    public Text txtExpend;
	
	    public Text txtMarchTime;
	
	    public Text txtTargetLevel;
	
	    public Text txtTargetPos;
	
	    public Text txtTargetName;
	
	    public Text txtTroops;
	
	    public Text txtWeight;
	
	    public Text txtGatherCount;
	
	    public Text txtGatherTime;
	
	    public Image imgResource;
	
	    public Image imgMarchCost;
	
	    public GameObject btnFirstSkillLock;
	
	    public GameObject btnSecondSkillLock;
	
	    public Text txtFirstSkill;
	
	    public Text txtSecondSkill;
	
	    public Text txtSkillLock1;
	
	    public Text txtSkillLock2;
	
	    public Image imgFirstSkill;
	
	    public Image imgSecondSkill;
	
	    public GameObject btnHalo;
	
	    public List<GUIMonoHaloItem> haloItemList;
	
	    public List<GUIMonoTeamDetailItem> teamDetailItemList;
	
	    public List<GUIMonoTeamListItem> teamListItemList;
	
	    public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
	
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
	            return "Win_TeamExpedition";
	        }
	    }
	}
}
