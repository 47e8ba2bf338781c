/*
 * Holds the text component that one floating tip message is written into.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 一条飘字提示
    /// </summary>
    public class GUIMonoTipMessageTxtInfo : _AALBasicUIWndMono
    {
        [TransManually]
        public Text text;
    }
}
