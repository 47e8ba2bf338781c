/*
 * Holds the references for one strength point row: bonus and title objects, and name, value and
 * title labels.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoPlayerStrengthPointItem : _AALBasicUIWndMono
    {
        public GameObject goBonus;
        public GameObject goTitle;
        public Text txtName;
        public Text txtValue;
        public Text txtTitle;
    }
}
