/*
 * Holds the widgets for one entry in a team list: selection highlights, red point, add and lock
 * buttons, power display, team button, lock and info objects, and power, status and unlock level
 * texts.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoTeamListItem : _AALBasicUIWndMono
	{
	    public int index;
	
	    public GameObject goSelectedPart2;
	
	    public GameObject goSelected;
	
	    public GameObject goRedPoint;
	
	    public GameObject btnAdd;
	
	    public GameObject btnLock;
	
	    public GameObject goPower;
	
	    public GameObject btnTeam;
	
	    public GameObject goLock;
	
	    public GameObject goInfo;
	
	    public Text txtPowerNum;
	
	    public Text txtStatus;
	
	    public Text txtLockLvl;
	    
	}
}
