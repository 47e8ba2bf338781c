/*
 * Holds the widgets for a team's siege slot: select frame, add and lock buttons, hero name, level
 * and icon, plus a list of UISoilderModel entries and a Spine SkeletonGraphic.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamDetailSiegeItem : _AALBasicUIWndMono
	{
	    public bool isCanEdit;
	
	    public GameObject goSelectFrame;
	
	    public GameObject btnAdd;
	
	    public GameObject btnLock;
	
	    public GameObject goHeroInfo;
	
	    public Text txtHeroName;
	
	    public Text txtHeroLevel;
	
	    public Image imgHeroIcon;
	
	    public List<UISoilderModel> InstrumentModellList;
	
	    public Spine.Unity.SkeletonGraphic InstrumentSkeletonGraphic;
	    
	}
}
