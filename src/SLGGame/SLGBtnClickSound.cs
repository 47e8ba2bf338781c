/*
 * Stores a button's click sound id and whether to play it.
 */
namespace SLGGame
{
    using UnityEngine;

    public class SLGBtnClickSound : MonoBehaviour
    {
        public int audioId;
        public bool isPlay = true;

        public SLGBtnClickSound()
        {
        }
    }
}
