namespace SLGGame
{
    /// <summary>
    /// 界面声音: 界面打开/关闭的音效与教程对话的配音
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 最后一次以替换方式播放的界面声音(对话配音)的播放序号, 没有时为0
        /// </summary>
        private static long _g_lLabelAudioUniqueId;

        /// <summary>
        /// 播放界面声音: _stopLast 时先停止上一次以替换方式播放的声音(对话换下一句时停止上一句的配音), 新的声音成为被替换的那一个;
        /// _play 为 false 时只停止
        /// </summary>
        public static void PlayLabelAudio(int _audioId, bool _play, bool _stopLast)
        {
            if (_stopLast && _g_lLabelAudioUniqueId != 0)
            {
                Singleton<PlayAudioMgr>.instance.stopClip(_g_lLabelAudioUniqueId, false);
                _g_lLabelAudioUniqueId = 0;
            }
            if (!_play)
                return;
            long _t_uniqueId = Singleton<PlayAudioMgr>.instance.playOneShotClip(_audioId);
            if (_stopLast)
                _g_lLabelAudioUniqueId = _t_uniqueId;
        }
    }
}
