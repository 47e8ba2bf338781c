/*
 * Holds the button and rule ID used by Start and the click handler.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoRuleEx : MonoBehaviour
    {
        public Button btnEnter;

        public int ruleID;
    }
}
