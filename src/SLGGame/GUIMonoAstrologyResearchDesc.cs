/*
 * Holds an astrology entry's initiative, passive and content texts, plus a strength group with its
 * value and increase texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoAstrologyResearchDesc : _AALBasicUIWndMono
    {
        public Text initiativeDescTxt;
        public Text passiveDescTxt;
        public GameObject strengthGo;
        public Text strengthTxt;
        public Text strengthUpTxt;
        public Text contentTxt;
    } // class GUIMonoAstrologyResearchDesc
} // namespace SLGGame
