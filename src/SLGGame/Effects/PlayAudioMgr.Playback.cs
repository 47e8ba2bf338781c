/*
 * Plays sounds by loading audio prefabs asynchronously through AudioResCore, making a scene copy
 * and driving its AudioSource. A one-shot sound gets an increasing id and is held in a dictionary
 * from the moment it is requested, so it can be stopped while still loading; a delayed task
 * removes and destroys it after its duration. Background music is a single separate record kept
 * outside that dictionary, with the previous id kept for restoring. Every stop goes through _stop,
 * whose stopped flag tells a late load callback to discard its result.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 声音播放: 声音ID = mainId * 10000 + subId, 对应AudioResCore中的声音预制(audio/audio_mainId中的audio_mainId_subId)
    /// 一次性声音按播放序号管理, 播放完(或SlGAudioMono的Duration到时)自动销毁; 背景音乐同时只有一首
    /// </summary>
    public partial class PlayAudioMgr
    {
        /// <summary>
        /// This per-sound record is shared by the caller's id, the load callback and the end task;
        /// go and source stay null until loading finishes and again after a stop.
        /// </summary>
        private class _PlayingClip
        {
            public long uniqueId;
            public int audioId;
            public GameObject go;
            public AudioSource source;
            public bool stopped;
        }

        /// <summary>
        /// Starts at 1 so that 0, the value returned when nothing is played, never names a real
        /// sound.
        /// </summary>
        private long _m_lNextUniqueId = 1;
        /// <summary>
        /// Holds only one-shot sounds that are loading or playing. The end task checks for presence
        /// here, so removing an entry first turns any later stop for it into a no-op.
        /// </summary>
        private Dictionary<long, _PlayingClip> _m_dPlayingDic = new Dictionary<long, _PlayingClip>();
        /// <summary>
        /// Keeps every successfully preloaded resource object referenced.
        /// </summary>
        private List<_ATALObjResObj<GameObject>> _m_lPreloadList = new List<_ATALObjResObj<GameObject>>();

        private int _m_iBackgroundMusicId;
        private int _m_iOldBackgroundMusicId;
        /// <summary>
        /// The current background record, or null. It is set even when music is switched off and no
        /// load was started.
        /// </summary>
        private _PlayingClip _m_pcBackgroundMusic;
        private string _m_sBackgroundSnapshot;

        /// <summary>
        /// 当前背景音乐ID, 没有时为0
        /// </summary>
        public int backgroundMusicId { get { return _m_iBackgroundMusicId; } }
        /// <summary>
        /// 最后一次切换的背景混音快照名
        /// </summary>
        public string backgroundSnapshot { get { return _m_sBackgroundSnapshot; } }

        /// <summary>
        /// 播放一次性声音, 返回播放序号(用于stopClip); 音效关闭或ID无效时返回0
        /// 有_parent时声音挂在_parent下, 否则放在_pos
        /// </summary>
        public long playOneShotClip(int _audioId, Transform _parent = null, Vector3 _pos = default(Vector3))
        {
            // Ids of zero or less and muted sound effects return 0 without registering anything.
            if (_audioId <= 0 || !Singleton<SettingMgr>.instance.audioToggle)
                return 0;

            _PlayingClip _t_clip = new _PlayingClip();
            _t_clip.uniqueId = _m_lNextUniqueId++;
            _t_clip.audioId = _audioId;
            // The sound is registered before the asynchronous load so that stopClip can cancel one
            // that has not finished loading.
            _m_dPlayingDic.Add(_t_clip.uniqueId, _t_clip);
            _loadAndPlay(_t_clip, _parent, _pos, false, Singleton<SettingMgr>.instance.audioVolume);
            return _t_clip.uniqueId;
        }

        /// <summary>
        /// 停止一次性声音; 加载中的声音加载完后不再播放
        /// </summary>
        public void stopClip(long _uniqueId, bool _fadeOut = true)
        {
            _PlayingClip _t_clip;
            // Unknown, finished or already stopped ids are ignored.
            if (!_m_dPlayingDic.TryGetValue(_uniqueId, out _t_clip))
                return;
            // Removing the entry before _stop means the pending end task finds nothing and does
            // nothing.
            _m_dPlayingDic.Remove(_uniqueId);
            _stop(_t_clip);
        }

        /// <summary>
        /// 停止所有一次性声音
        /// </summary>
        public void PauseALLSound()
        {
            // The entries are copied and the dictionary is cleared first, so end tasks find
            // nothing to stop, while the stopped flag set by _stop makes any pending load discard
            // its result.
            List<_PlayingClip> _t_list = new List<_PlayingClip>(_m_dPlayingDic.Values);
            _m_dPlayingDic.Clear();
            for (int i = 0; i < _t_list.Count; i++)
                _stop(_t_list[i]);
        }

        /// <summary>
        /// 预加载战斗中的声音, 资源保留到战斗外再次预加载前
        /// </summary>
        public void PreloadBattleSound(int _audioId)
        {
            if (_audioId <= 0)
                return;
            // For example, id 10203 loads sub-sound 203 of main group 1, because 10203 / 10000 = 1
            // and 10203 % 10000 = 203; a null result is not kept.
            AudioResCore.instance.loadObj(_audioId / 10000, _audioId % 10000, (_ATALObjResObj<GameObject> _resObj) =>
            {
                if (null != _resObj)
                    _m_lPreloadList.Add(_resObj);
            });
        }

        /// <summary>
        /// 播放背景音乐(循环), 记录之前的背景音乐供playOldBackgroundMusic恢复
        /// </summary>
        public void playBackgroundMusic(int _audioId)
        {
            // Asking again for the id already playing keeps the current record instead of
            // restarting it; the check looks only at the id and whether a record exists.
            if (_audioId == _m_iBackgroundMusicId && null != _m_pcBackgroundMusic)
                return;

            // For example, with 5 playing, playBackgroundMusic(7) leaves old = 5 and current = 7;
            // playOldBackgroundMusic then plays 5 and sets old = 7, so repeated calls alternate
            // between the two tracks.
            _m_iOldBackgroundMusicId = _m_iBackgroundMusicId;
            _stopBackground();
            _m_iBackgroundMusicId = _audioId;
            // An id of 0 or less works as a stop that still records the previous id.
            if (_audioId <= 0)
                return;

            _PlayingClip _t_clip = new _PlayingClip();
            _t_clip.audioId = _audioId;
            _m_pcBackgroundMusic = _t_clip;
            // With music off the record is kept without loading, so backgroundMusicId still
            // reports the requested id.
            if (Singleton<SettingMgr>.instance.musicToggle)
                _loadAndPlay(_t_clip, null, Vector3.zero, true, Singleton<SettingMgr>.instance.musicVolume);
        }

        public void playOldBackgroundMusic()
        {
            playBackgroundMusic(_m_iOldBackgroundMusicId);
        }

        public void stopBackgroundMusic(bool _fadeOut)
        {
            // The current id becomes the old one, so a later playOldBackgroundMusic resumes the
            // stopped track.
            _m_iOldBackgroundMusicId = _m_iBackgroundMusicId;
            _m_iBackgroundMusicId = 0;
            _stopBackground();
        }

        /// <summary>
        /// 切换背景混音快照(如"Main","melodyUI")
        /// </summary>
        public void SetBackgroundAudioSnapShpts(string _snapshotName)
        {
            // Only records the name for backgroundSnapshot; this method makes no mixer change.
            _m_sBackgroundSnapshot = _snapshotName;
        }

        private void _stopBackground()
        {
            if (null != _m_pcBackgroundMusic)
                _stop(_m_pcBackgroundMusic);
            _m_pcBackgroundMusic = null;
        }

        private void _loadAndPlay(_PlayingClip _clip, Transform _parent, Vector3 _pos, bool _loop, int _volume)
        {
            // The callback may run after a stop, so _clip.stopped is checked before anything is
            // placed in the scene.
            AudioResCore.instance.loadObj(_clip.audioId / 10000, _clip.audioId % 10000, (_ATALObjResObj<GameObject> _resObj) =>
            {
                // A null result or a failed createObj is treated as missing audio.
                GameObject _t_prefab = null == _resObj ? null : _resObj.createObj(null, false);
                if (null == _t_prefab)
                {
                    Debug.LogError("声音资源不存在: " + _clip.audioId);
                    // Drops the one-shot entry. For background music uniqueId is 0, which never
                    // matches a key because ids start at 1.
                    _m_dPlayingDic.Remove(_clip.uniqueId);
                    return;
                }
                if (_clip.stopped)
                {
                    // Releases the resource object; no scene copy is made for a sound stopped
                    // during loading.
                    _resObj.discard();
                    return;
                }

                // The scene object is a fresh copy of the loaded prefab, after which the resource
                // object is released; _pos is applied only when there is no parent.
                GameObject _t_go = null == _parent ? Object.Instantiate(_t_prefab) : Object.Instantiate(_t_prefab, _parent);
                _resObj.discard();
                if (null == _parent)
                    _t_go.transform.position = _pos;
                _clip.go = _t_go;
                _clip.source = _t_go.GetComponent<AudioSource>();
                if (null != _clip.source)
                {
                    _clip.source.loop = _loop;
                    // The setting is divided by 100 for AudioSource.volume; for example, 80
                    // becomes 0.8.
                    _clip.source.volume = _volume / 100f;
                    _clip.source.Play();
                }
                if (!_loop)
                {
                    SlGAudioMono _t_audioMono = _t_go.GetComponent<SlGAudioMono>();
                    // A positive SlGAudioMono.Duration takes priority, then the clip length, then
                    // 0, so a prefab with neither gets a zero delay.
                    float _t_duration = null != _t_audioMono && _t_audioMono.Duration > 0 ? _t_audioMono.Duration
                        : (null != _clip.source && null != _clip.source.clip ? _clip.source.clip.length : 0f);
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                    {
                        // Acts only if the sound was not already stopped by stopClip or
                        // PauseALLSound, which remove the entry first.
                        if (_m_dPlayingDic.ContainsKey(_clip.uniqueId))
                        {
                            _m_dPlayingDic.Remove(_clip.uniqueId);
                            _stop(_clip);
                        }
                    }), _t_duration);
                }
            });
        }

        /// <summary>
        /// Can be called more than once: after the first call go and source are null, and only the
        /// flag is set again. Setting stopped is what cancels a load still in progress.
        /// </summary>
        private static void _stop(_PlayingClip _clip)
        {
            _clip.stopped = true;
            if (null != _clip.source)
                _clip.source.Stop();
            if (null != _clip.go)
                Object.Destroy(_clip.go);
            _clip.go = null;
            _clip.source = null;
        }
    }
}
