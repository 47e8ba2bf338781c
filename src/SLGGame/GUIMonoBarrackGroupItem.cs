/*
 * Plain MonoBehaviour that groups a label and a list of soldier item slots under one
 * EnumArmyKindType value set in the inspector.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoBarrackGroupItem : MonoBehaviour
    {
        public Text nameTxt;
        public List<GuiMonoSoliderItem> soliderItem;

        public EnumArmyKindType soliderType;
    }
}
