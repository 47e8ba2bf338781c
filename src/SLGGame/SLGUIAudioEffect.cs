/*
 * When the component is enabled, each id in openWndAudioIdList is passed to
 * TransitionUtil.PlayLabelAudio in list order; when it is disabled, the same happens for
 * closeWndAudioIdList.
 */
namespace SLGGame
{
    using System.Collections.Generic;
    using UnityEngine;

    public class SLGUIAudioEffect : MonoBehaviour
    {
        /// <summary>
        /// Either list may stay null; a null or empty list plays nothing.
        /// </summary>
        public List<int> openWndAudioIdList = null;
        public List<int> closeWndAudioIdList = null;

        public SLGUIAudioEffect()
        {
        }

        /// <summary>
        /// Unity calls this on each activation, so reopening the object repeats the open audio.
        /// </summary>
        private void OnEnable()
        {
            int index = 0;
            if (this.openWndAudioIdList != null)
            {
                for (index = 0; index < this.openWndAudioIdList.Count; index++)
                {
                    TransitionUtil.PlayLabelAudio(this.openWndAudioIdList[index], true, false);
                }
            }
        }

        private void OnDisable()
        {
            int index = 0;
            if (this.closeWndAudioIdList != null)
            {
                for (index = 0; index < this.closeWndAudioIdList.Count; index++)
                {
                    TransitionUtil.PlayLabelAudio(this.closeWndAudioIdList[index], true, false);
                }
            }
        }
    }
}
