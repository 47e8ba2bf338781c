/*
 * Synthesis window references: an item cell with description and tips, a list of material cells,
 * two mode toggles with select markers, and single and all buttons for synthesis and for
 * decompose.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIMonoMaterialSynthesis : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClose;

        public GUIMonoBackpackItem monoItem;
        public Text txtDesc;
        public Text txtTips;

        /// <summary>
        /// This list has no initializer, so it is null until assigned.
        /// </summary>
        public List<GUIMonoBackpackItem> monoMaterialList;

        public GameObject goSynthesisSelect;
        public GameObject goDecomposeSelect;

        public GameObject btnAllSynthesis;
        public GameObject btnSynthesis;
        public GameObject btnAllDecompose;
        public GameObject btnDecompose;

        public Toggle togSynthesis;
        public Toggle togDecompose;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_MaterialSynthesis"; } }
    }
}
