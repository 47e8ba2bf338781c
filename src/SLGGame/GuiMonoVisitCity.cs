/*
 * Holds the widgets for the city visit window: close, check, visit and reward buttons, visit
 * count, time and team number texts, buff images, reward backpack items, a double reward marker,
 * and a guild icon and name, with the static asset path and object name.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitCity : _AALBasicUIWndMono
	{
	    public GameObject closeBtn;
	
	    public Text countTxt;
	
	    public Text otherCountTxt;
	
	    public Text cantVisitTxt;
	
	    public Text timeTxt;
	
	    public Text myToDayTimesTxt;
	
	    public Text teamNumTxt;
	
	    public Image[] buffImgArray;
	
	    public GUIMonoBackpackItem[] itemArray;
	
	    public GameObject checkBtn;
	
	    public GameObject visitBtn;
	
	    public GameObject rewardBtn;
	
	    public GameObject goDoubleReward;
	
	    public Image imgGuildIcon;
	
	    public Text txtGuildName;
	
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
	            return "Win_VisitCity";
	        }
	    }
	}
}
