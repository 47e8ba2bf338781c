/*
 * Plays the one-shot clip numbered by audioId through PlayAudioMgr at this object's transform.
 */
using UnityEngine;

namespace SLGGame
{
    public class PlayAudioFrameEvent : MonoBehaviour
    {
        public int audioId;

        public void PlayAudio()
        {
            Singleton<PlayAudioMgr>.instance.playOneShotClip(audioId, transform, Vector3.zero);
        }

    }
}
