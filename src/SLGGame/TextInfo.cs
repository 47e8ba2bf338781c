/*
 * Bundles a start value, an end value and a Text label for the count animation in HeartBeatScale.
 */
namespace SLGGame
{
    using UnityEngine.UI;

    public struct TextInfo
    {
        public float EndValue;
        public float StartValue;
        public Text ShowText;
        /// <summary>
        /// Takes the start value before the end value, which is the reverse of the field order.
        /// </summary>
        public TextInfo(float _startValue, float _endValue, Text _showText)
        {
            this.StartValue = _startValue;
            this.EndValue = _endValue;
            this.ShowText = _showText;
        }
    }
}
