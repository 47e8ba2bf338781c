/*
 * Holds a box's icon, name and rate texts and an array of backpack items.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GuiMonoVisitBoxItem : _AALBasicUIWndMono
	{
	    public Image boxIcon;
	
	    public Text boxNameTxt;
	
	    public Text rateTxt;
	
	    public GUIMonoBackpackItem[] itemArray;
	    
	}
}
