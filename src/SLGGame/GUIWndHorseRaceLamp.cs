/*
 * Runs a scrolling announcement banner: messages wait in msgList, and the window stays open while
 * that queue is not empty. Each message slides right to left across the mask before the next one
 * starts. ShowMsg and InserMsg feed the queue and open the window, and _onShowWnd starts the
 * message at the head. When a tween completes, the played text is removed and either the new head
 * plays or the window hides.
 */
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using UnityEngine;

namespace SLGGame
{

public class GUIWndHorseRaceLamp : SLGBasicUIWnd<GUIWndHorseRaceLamp,GUIMonoHorseRaceLamp>
{ 
	private List<string> msgList;
	private string playingTips;
	
	public GUIWndHorseRaceLamp():base(EALUIWndLayer.TOP)
	{
		msgList = new List<string>();
	}

	protected override string _monoAssetPath{ get { return GUIMonoHorseRaceLamp.assetPath; } }
	protected override string _monoObjName{ get { return GUIMonoHorseRaceLamp.objName; } }
	protected override ALResourceCore _resourceCore{ get { return SLGGameResModule.instance; } }
	/// <summary>
	/// How far the text travels depends on this width; when no mask rect is assigned, 800 is used.
	/// </summary>
	private float maskWidth
	{
		get
		{
			if(null == wnd.maskRect) return 800;
			return wnd.maskRect.rect.width;
		}
	}

	protected override void _onWndInitDone()
	{
		ALUGUICommon.setLabelTxt(wnd.txtTips, string.Empty);
	}

	protected override void _onShowWnd()
	{

		if (msgList.Count > 0)
		{
			MoveText(msgList[0]);
		}
	}
	protected override void _onHideWnd()
	{

	}
 
	protected override void _onReset()
 	{

	}
	protected override void _onDiscard()
	{
		msgList.Clear();
	}


    /// <summary>
    /// The message is ignored while loading is incomplete or during the tutorial; otherwise it is
    /// appended and plays after every queued message. If the window is already showing, the running
    /// tween chain reaches it later.
    /// </summary>
    public void ShowMsg(string _msg)
    {
        if (!_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.ProgressComplete)
        {
            return;
        }

        if (Singleton<WCGGame>.instance.isInTutorial)
        {
            return;
        }

        msgList.Add(_msg);
        if (!IsShow)
        {
            showWnd();
        }
    }
	
	/// <summary>
	/// 插入走马灯
	/// </summary>
	/// <param name="_msg">Message.</param>
	public void InserMsg(string _msg)
	{
		if (!_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.ProgressComplete)
		{
			return;
		}
		
		if (Singleton<WCGGame>.instance.isInTutorial)
		{
			return;
		}

		// Index 0 plays next once the current tween ends, because the text now playing stays in
		// the list and is removed by value.
		msgList.Insert(0,_msg);
		if (!IsShow)
		{
			showWnd();
		}
	}
	
	
    private void MoveText(string _msg)
    {
        playingTips = _msg;
        ALUGUICommon.setLabelTxt(wnd.txtTips, _msg);
	    Vector3 anchoredPosition = wnd.txtTips.rectTransform.anchoredPosition;
	    float textWidth = wnd.txtTips.preferredWidth;//文本长度
	    float moveWidth = textWidth + maskWidth;//位移长度
	    float delay = moveWidth / wnd.speed;
	    // The text starts fully right of centre and ends fully left. For example, text 400 wide
	    // and a mask 800 wide give moveWidth 1200, a start x of 600 and an end x of -600; at speed
	    // 200 that is a 6-second linear tween.
	    wnd.txtTips.rectTransform.anchoredPosition = new Vector3(moveWidth / 2, anchoredPosition.y, anchoredPosition.z );

        wnd.txtTips.rectTransform.DOLocalMoveX(-moveWidth / 2, delay).SetEase(Ease.Linear).OnComplete(OnCompleteTween);
    }

    private void OnCompleteTween()
    {
        msgList.Remove(playingTips);
        if (msgList.Count == 0)
        {
            hideWnd();
        }
        else
        {
            MoveText(msgList[0]);
        }
    }
}
}
