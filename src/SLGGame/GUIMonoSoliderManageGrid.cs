/*
 * Grid window closed over GuiMonoSoliderManageItem; its body is empty.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoSoliderManageGrid : _TALUGUIMonoGridWnd<GuiMonoSoliderManageItem> { }
} 
