/*
 * Declares serializable data records for a tutorial window: drag targets with named callbacks,
 * condition and handler name pairs, and per-actor AI value changes, which the window keeps in
 * lists beside its end callback names.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class WCGGGUIMonoTutorialDragObj
{
    public RectTransform dragEndRect;
    public GameObject dragGo;
    public string dragEndFunc;
    public string dragBeginFunc;
    public string dragFunc;
    public string dragFailureFunc;
}

[Serializable]
public class WCGGGUIMonoTutorialStepDealCondFunc
{
    public string tutorialCondition;
    public string tutorialDealFunc;
}

[Serializable]
public class WCGGGUIMonoTutorialChgAIValue
{
    /// <summary>
    /// Each entry ties a 64-bit actor id to an AI id and a value.
    /// </summary>
    public long actorId;
    public int aiId;
    public int aiValue;
}

public class WCGGGUIMonoTutorialWnd : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoTutorialChgAIValue> chgAiList;
    public GameObject skipBtn;
    public List<WCGGGUIMonoTutorialChgAIValue> skipChgAiList;
    public string skipTurotialEndFunc;
    public List<WCGGGUIMonoTutorialWndStepObj> stepList;
    public string turotialEndFunc;
}
