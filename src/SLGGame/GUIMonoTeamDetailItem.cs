/*
 * Holds the widgets for one hero position in a team detail panel: add and lock buttons, hero info
 * and icon, a drop target, an army slider with its count and level texts, the army icon and frame,
 * a soldier display plane, and three attribute arrays.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamDetailItem : _AALBasicUIWndMono
	{
	    public int index;
	
	    public bool isCanEdit;
	
	    public GameObject btnAdd;
	
	    public GameObject btnLock;
	
	    public GameObject goHeroInfo;
	
	    public GameObject goSelectFrame;
	
	    public GUIMonoHeroIconItem heroIconItem;
	
	    /// <summary>
	    /// Drop target for this position; GUITeamDropMeMono.OnDrop compares the dragged hero
	    /// against the slot index it was given in InitInfo.
	    /// </summary>
	    public GUITeamDropMeMono teamDropMeMono;
	
	    public Slider sldArmy;
	
	    public Text txtLockLvl;
	
	    public Text txtHeroName;
	
	    public Text txtHeroClass;
	
	    public Text txtArmyNum;
	
	    public Text txtArmyLevel;
	
	    public Image imgArmyIcon;
	
	    public Image imgArmyFrame;
	
	    public GUIMonoSoilerExhibitionPlane soilerExhibitionPlane;
	
	    public GameObject goTips;
	
	    public GameObject armsGo;
	
	    /// <summary>
	    /// The three attribute arrays are separate serialized fields, so their lengths and ordering
	    /// are set independently of each other.
	    /// </summary>
	    public Text[] attributeValueTxtArray;
	
	    public Text[] attributeNameTxtArray;
	
	    public GameObject[] attributeGoArray;
	    
	}
}
