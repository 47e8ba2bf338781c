/*
 * Holds the widgets for the visit team arrangement window: close, visit, edit, retreat, check and
 * switch buttons, two skill slots with lock buttons and texts, a box panel with image, name, rate,
 * show and hide texts and rate sliders, and a visit cost text. It also carries an apparatus panel
 * with empty, info and lock states, lists of team and hero arrange items, and a box reward panel
 * with backpack items. The static assetPath and objName give the asset path and object name used
 * to find this window.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitTeamArrange : _AALBasicUIWndMono
	{
	    public GameObject btnClosed;
	
	    public GameObject visitBtn;
	
	    public GameObject editorBtn;
	
	    public GameObject retreatBtn;
	
	    public GameObject checkBtn;
	
	    public GameObject switchBtn;
	
	    public GameObject goSkill1;
	
	    public GameObject goSkill2;
	
	    public GameObject BtnLockSkill1;
	
	    public GameObject BtnLockSkill2;
	
	    public GameObject boxRootGo;
	
	    public Image boxImg;
	
	    public Text boxNameTxt;
	
	    public Text boxRateTxt;
	
	    public Text boxShowTxt;
	
	    public Text boxHideTxt;
	
	    /// <summary>
	    /// An array of sliders rather than one, each set independently of boxRateTxt.
	    /// </summary>
	    public Slider[] boxRateSldArray;
	
	    public Image imgSkill1;
	
	    public Image imgSkill2;
	
	    public Text txtSkill1;
	
	    public Text txtSkill2;
	
	    public Text txtLockSkill1;
	
	    public Text txtLockSkill2;
	
	    public Text txtVisitCost;
	
	    /// <summary>
	    /// goApparatusNull and goApparatusInfo are separate objects for the empty and filled
	    /// apparatus states.
	    /// </summary>
	    public GameObject goApparatusNull;
	
	    public GameObject goApparatusInfo;
	
	    public Text txtApparatusName;
	
	    public Text txtApparatusLvl;
	
	    public Image imgApparatusIcon;
	
	    public GameObject goApparatusLock;
	
	    public List<GUIMonoArrangeTeamItem> GUIMonoArrangeTeamItemList;
	
	    public List<GUIMonoArrangeHeroItem> GUIMonoArrangeHeroItemList;
	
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
	            return "Win_VisitTeamArrange";
	        }
	    }
	}
}
