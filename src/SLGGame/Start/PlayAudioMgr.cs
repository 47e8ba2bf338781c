/*
 * Plays the UI click sound for UI_CLICK messages. On first use it creates one persistent
 * AudioSource from the login common info's prefab, then reuses it. Playback is skipped when audio
 * is off, or when the clicked object's SLGBtnClickSound has isPlay off.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 声音播放管理
    /// </summary>
    public partial class PlayAudioMgr : Singleton<PlayAudioMgr>
    {
        private AudioSource _m_asClickSource;

        /// <summary>
        /// 注册界面点击音效: 点击时播放登陆通用信息中的点击音效, 对象的SLGBtnClickSound关闭isPlay时不播放
        /// </summary>
        public void regClickDelegate()
        {
            // Unregistering first means repeated calls leave a single handler, so a click plays
            // once.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UI_CLICK, _onUIClick);
            SlgMsgSend.RegisterMsg(SlgMsgType.UI_CLICK, _onUIClick);
        }

        private void _onUIClick(object _obj)
        {
            if (!Singleton<SettingMgr>.instance.audioToggle)
                return;

            GameObject _t_go = _obj as GameObject;
            // Objects without the component, and payloads that are not GameObjects, still play the
            // sound.
            SLGBtnClickSound _t_clickSound = null != _t_go ? _t_go.GetComponent<SLGBtnClickSound>() : null;
            if (null != _t_clickSound && !_t_clickSound.isPlay)
                return;

            if (null == _m_asClickSource)
            {
                WCGPSOLoginCommonInfo _t_info = WCGPLoginCommonInfo.instance.obj;
                if (null == _t_info || null == _t_info.commonClickSoundPrefab)
                    return;
                GameObject _t_soundGo = Object.Instantiate(_t_info.commonClickSoundPrefab);
                // The instance is kept across scene loads, so the cached source survives stage
                // changes.
                Object.DontDestroyOnLoad(_t_soundGo);
                _m_asClickSource = _t_soundGo.GetComponent<AudioSource>();
                if (null == _m_asClickSource)
                    return;
            }
            // The volume setting is divided by 100, so 75 becomes 0.75.
            _m_asClickSource.volume = Singleton<SettingMgr>.instance.audioVolume / 100f;
            _m_asClickSource.Play();
        }
    }
}
