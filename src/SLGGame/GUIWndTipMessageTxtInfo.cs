/*
 * Wraps a single text label as a sub-window: showInfo writes the text and then shows it, and does
 * nothing when no view is bound.
 */
using GarvaFen;
using UnityEngine;
namespace SLGGame
{
public class GUIWndTipMessageTxtInfo : _ATALBasicUISubWnd<GUIMonoTipMessageTxtInfo>
{
    public GUIWndTipMessageTxtInfo(GUIMonoTipMessageTxtInfo _wnd)
		:base(_wnd)
	{
	}
	protected override void _onShowWnd()
	{
	}
	protected override void _onHideWnd()
	{
	}
 
	protected override void _onReset()
 	{
	}
 
	protected override void _onDiscard()
	{
	}
 
	protected override void _onWndInitDone()
	{
	}

    public void showInfo(string _text)
    {
		if(null == wnd)	return;
		ALUGUICommon.setLabelTxt(wnd.text, _text);
		showWnd();
    }
}
}
