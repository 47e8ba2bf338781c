/*
 * Holds one property row: a name text, two value texts, an image object and a parentGo container.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoPropertyItem : _AALBasicUIWndMono
    {
        public Text propertyName;
        public Text property1;
        public Text property2;
        public GameObject imageGo;
        public GameObject parentGo;
    } // class GUIMonoPropertyItem
} // namespace SLGGame
