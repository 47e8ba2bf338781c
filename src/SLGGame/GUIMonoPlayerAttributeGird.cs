/*
 * Closes the generic grid base over GUIMonoPlayerAttributeItem rows and adds no members of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerAttributeGird : _TALUGUIMonoGridWnd<GUIMonoPlayerAttributeItem>
    {
    }
}
