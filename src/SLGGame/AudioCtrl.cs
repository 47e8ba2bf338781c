/*
 * Applies the global audio settings to this GameObject's AudioSource each time it is enabled, then
 * plays it at once. When the start flag is set, Update counts scaled time up to playDelayTime and
 * then plays once more.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 播放场景中人物身上的声音
    /// </summary>
    public class AudioCtrl : MonoBehaviour
    {
        /// <summary>
        /// 播放声音延迟
        /// </summary>
        public float playDelayTime;
        private float speed = 1.0f;
        private float cumulativeTime;//累积时间
        private bool start = false;

        private AudioSource audioSource;

        private void OnEnable()
        {
            audioSource = this.gameObject.GetComponent<AudioSource>();
            if (audioSource != null)
            {
                // Mute is the inverse of the global audio toggle, so turning audio off silences
                // the source even if volume were nonzero.
                audioSource.mute = !Singleton<SettingMgr>.instance.audioToggle;
                if (Singleton<SettingMgr>.instance.audioToggle)
                {
                    // audioVolume is treated as a 0–100 percentage: 75 becomes 0.75.
                    audioSource.volume = (float)Singleton<SettingMgr>.instance.audioVolume / 100.0f;
                }
                else
                {
                    audioSource.volume = 0;
                }
                // A missing clip is only logged; playback is still attempted below.
                if (null == audioSource.clip)
                {
                    Debug.LogError(this.gameObject.name + ": audioSource clip is null.");
                }
            }
            // Runs even when no AudioSource was found, in which case PlayAudio logs the missing
            // audio instead of playing.
            PlayAudio();
        }

        private void Update()
        {
            if (!start)
            {
                return;
            }

            // With speed 1 and playDelayTime 2, this fires after about two seconds of frames.
            cumulativeTime += Time.deltaTime * speed;
            if (cumulativeTime >= playDelayTime)
            {
                // Clearing the flag first makes each start produce exactly one delayed play.
                start = false;
                cumulativeTime = 0;
                PlayAudio();
            }
        }
        private void Destroy()
        {
            start = false;
        }
        private void PlayAudio()
        {
            if (this.audioSource != null)
            {
                audioSource.Play();
            }
            else
            {
                Debug.LogError("音频缺失:" + this.gameObject.name);
            }
        }
    }
}
