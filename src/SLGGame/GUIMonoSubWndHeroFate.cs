/*
 * Holds the hero fate subwindow references: three fate panels named Two, Three and Four under
 * goParent, with parallel toggle, label and activated or inactive marker lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubWndHeroFate : GarvaFen._AALBasicUIWndMono
    {
        public GameObject goParent;
        public GUIMonoSubHeroFate monoHeroFateTwo;
        public GUIMonoSubHeroFate monoHeroFateThree;
        public GUIMonoSubHeroFate monoHeroFateFour;
        /// <summary>
        /// These four lists are parallel, so keep their counts and order matched.
        /// </summary>
        public List<Toggle> togListFate;
        public List<Text> txtListFate;
        public List<GameObject> goActivationSign;
        public List<GameObject> goInactivatedSign;
    } 

}
