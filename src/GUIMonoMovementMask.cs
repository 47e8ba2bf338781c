/*
 * Holds a serializable list that pairs tutorial mask element types with Unity LayoutElements, plus
 * static properties that return constant asset path and object name strings.
 */
using GarvaFen;
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class elementItem
{
    public TutorialMoveMaskElementType type;
    public LayoutElement element;
}

public class WCGGGUIMonoMovementMask : _AALBasicUIWndMono
{
    public elementItem[] elementList;

    public static string assetPath
    {
        get
        {
            return "ui/ui_guide";
        }
    }

    public static string objName
    {
        get
        {
            return "tutorial_movementmask";
        }
    }
}
