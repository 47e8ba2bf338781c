/*
 * Plain MonoBehaviour that pairs a list of star images with one icon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSoliderStarAttribute : MonoBehaviour
    {
        public List<Image> stars;
        public Image icon;
    }
}
