using System;
using System.Collections.Generic;
using SLGGame;
using UnityEngine;

/// <summary>
/// 教程窗口中的一个步骤(在编辑器中配置): 步骤的界面对象, 进入条件, 进入时执行的效果,
/// 提示区域, 以及进入下一步的触发方式
/// </summary>
[Serializable]
public class WCGGGUIMonoTutorialWndStepObj
{
    /// <summary>
    /// 步骤的界面对象, 进入步骤时显示, 离开时隐藏
    /// </summary>
    public GameObject stepGo;
    /// <summary>
    /// 进入条件, 全部满足才进入本步骤, 否则跳过
    /// </summary>
    public List<SLGTutorialStepConditionSerializeInfo> stepConditionList;
    /// <summary>
    /// 进入步骤时依次执行的效果
    /// </summary>
    public List<WCGTutorialEffectSerializeInfo> effectList;
    /// <summary>
    /// 进入下一步的触发方式; COMMON时点击clickGo(没有时点击stepGo)或效果完成进入下一步
    /// </summary>
    public SLGTutorialTriggerType triggerType;
    public GameObject clickGo;
    /// <summary>
    /// 提示区域的配置(_AWCGTutorialNoticeRectDealer.readRectDealer), 空为没有提示区域
    /// </summary>
    public string noticeRectStr;
    /// <summary>
    /// 提示框, 摆放到提示区域上
    /// </summary>
    public RectTransform noticeTrans;
    /// <summary>
    /// 步骤中显示异形引导遮罩
    /// </summary>
    public bool useMovementMask;
}
