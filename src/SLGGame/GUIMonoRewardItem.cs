/*
 * A subclass of the item cell that adds no fields, only a distinct type.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoRewardItem : GUIMonoBackpackItem
    {
    }
}
