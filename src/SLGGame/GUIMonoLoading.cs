/*
 * Holds the widget references for the loading window: a progress slider with its value text, a tip
 * line, and a hero panel with name, description, style, camp and background images and six
 * evaluation images. The static assetPath and objName return the asset path and the object name
 * for this window.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;
	using UnityEngine.UI;
	
	public class GUIMonoLoading : _AALBasicUIWndMono
	{
	    public Slider SldLoading;
	
	    public Text txtSldVale;
	
	    public Text txtTip;
	
	    public GameObject heroGo;
	
	    public Image styleImg;
	
	    public Image campImg;
	
	    public Image bgImg;
	
	    public Text nameTxt;
	
	    public Text desTxt;
	
	    public Image imgEvaluateAtk;
	
	    public Image imgEvaluateDef;
	
	    public Image imgEvaluateAux;
	
	    public Image imgEvaluateStrategy;
	
	    public Image imgEvaluateInterior;
	
	    public Image imgEvaluateCharm;
	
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
	            return "Win_Loading";
	        }
	    }
	}
}
