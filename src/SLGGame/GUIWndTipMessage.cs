/*
 * Shows a short notice that rises on screen, and plays a shake animation when a new notice arrives
 * while one is still rising. showTextInfo sets the text, marks one notice as pending and schedules
 * PlayDone through ALMonoTaskMgr. PlayDone clears the pending mark and runs the stored completion
 * callback once.
 */
using System;
using GarvaFen;
using DG.Tweening;
using UnityEngine;

namespace SLGGame
{
public class GUIWndTipMessage : SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>
{
    /// <summary>
    /// PlayDone invokes this and then clears it; it can hold several chained delegates when callers
    /// pass _reset as false.
    /// </summary>
    public Action playOverAction = null;

    private int enterNum = 0;
    /// <summary>
    /// 进入次数 分享成功面板上使用
    /// </summary>
    public int EnterNum
    {
        get { return enterNum; }
    }


    GUIWndTipMessageTxtInfo tipItem;
    public GUIWndTipMessage() : base(EALUIWndLayer.NOTICE)
	{
	}

    protected override string _monoAssetPath { get { return GUIMonoTipMessage.assetPath; } }
    protected override string _monoObjName { get { return GUIMonoTipMessage.objName; } }
    protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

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
	    if (null == wnd)
	    {
	        return;
	    }

	    if (null == wnd.aniUp)
	    {
            Debug.LogError("wnd.aniUp is null!");
        }

	    if (null == wnd.aniShake)
	    {
            Debug.LogError("wnd.aniShake is null!");
        }
    }

    void OnUpdate(object _obj)
    {

    }

	/// <summary>
	/// 动态背景播放结束后的回调
	/// </summary>
	public void PlayDone()
	{
        if (enterNum > 0)
        {
            enterNum--;
        }

        // The callback is cleared after it runs, so it fires once even though each showTextInfo
        // call schedules its own PlayDone.
        if (playOverAction != null)
        {
            playOverAction();
            playOverAction = null;
        }
    }
    
    /// <summary>
    /// 显示提示信息
    /// </summary>
    /// <param name="_info"></param>
    public void showTextInfo(string _info)
    {
        if (wnd == null)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtContent, _info);

        // This is set to 1, not incremented: a second call before PlayDone still leaves 1, and the
        // first scheduled PlayDone brings it to 0 and fires the callbacks.
        enterNum = 1;
        if (wnd.aniUp.isPlaying)
        {
            wnd.aniShake.Play();
        }

        ALMonoTaskMgr.instance.addGuiMonoTask(new ALCommonActionMonoTask(() => PlayDone()), 2);

        wnd.aniUp.Play();
        SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdate);
    }

	/// <summary>
	/// reset为true 会清除之前注册的回调（引用）
	/// reset为false 之前的回调存在（叠加行为）
	/// </summary>
	/// <param name="_info"></param>
	/// <param name="_doneAction"></param>
	/// <param name="_reset"></param>
	public void showTextInfo(string _info, Action _doneAction, bool _reset = true)
	{
		if (_reset)
		{
			playOverAction = _doneAction;
		}
		else
		{
			playOverAction += _doneAction;
		}

		showTextInfo(_info);
	}
}
}
