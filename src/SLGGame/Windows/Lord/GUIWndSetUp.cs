/*
 * Runs the settings window, a main page plus sub-pages that are switched by enabling one panel at
 * a time. Button and toggle handlers are wired once at init and write straight into SettingMgr,
 * and each show redraws the controls from SettingMgr. Those redraws fire the same listeners, so
 * equality guards in the setters keep them from repeating work. The push page builds one row per
 * push table entry and reuses the rows across opens; each row sends its own switch changes to the
 * server.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    //设置：账号、基础（音乐、音效）、推送、语言、问题反馈、其它，各分页由主页的按钮进入、返回按钮回到主页
    public class GUIWndSetUp : SLGBasicUIWnd<GUIWndSetUp, GUIMonoSetUp>
    {
        /// <summary>音量按钮每次调整的量（音量 0-100）</summary>
        private const int VOLUME_STEP = 10;

        /// <summary>推送分页的各行（第一行用界面上的行，其余按它复制）</summary>
        private List<GUIWndSetUpPushItem> _m_lPushItems = new List<GUIWndSetUpPushItem>();

        public GUIWndSetUp() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSetUp.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSetUp.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnAccount, OnClickAccount);
            ALUGUICommon.combineBtnClick(wnd.btnBase, (GameObject _go) => ShowPage(wnd.goBase));
            ALUGUICommon.combineBtnClick(wnd.btnPush, OnClickPush);
            ALUGUICommon.combineBtnClick(wnd.btnLanguage, (GameObject _go) => ShowPage(wnd.goLanguage));
            ALUGUICommon.combineBtnClick(wnd.btnBug, (GameObject _go) => ShowPage(wnd.goBug));
            ALUGUICommon.combineBtnClick(wnd.btnOther, (GameObject _go) => ShowPage(wnd.goOther));
            ALUGUICommon.combineBtnClick(wnd.btnBaseBack, OnClickBack);
            ALUGUICommon.combineBtnClick(wnd.btnPushBack, OnClickBack);
            ALUGUICommon.combineBtnClick(wnd.btnLanguageBack, OnClickBack);
            ALUGUICommon.combineBtnClick(wnd.btnBugBack, OnClickBack);
            ALUGUICommon.combineBtnClick(wnd.btnOtherBack, OnClickBack);

            // Toggle listeners act only when a toggle turns on. The call for the partner that
            // turns off is ignored, so each pair changes the setting once.
            _addToggle(wnd.tgMusicOn, (bool _isOn) => { if (_isOn) SetMusicOn(true); });
            _addToggle(wnd.tgMusicOff, (bool _isOn) => { if (_isOn) SetMusicOn(false); });
            _addToggle(wnd.tgAudioOn, (bool _isOn) => { if (_isOn) SetAudioOn(true); });
            _addToggle(wnd.tgAudioOff, (bool _isOn) => { if (_isOn) SetAudioOn(false); });
            if (wnd.sldMusic != null)
            {
                // The slider runs from 0 to 1 and the volume from 0 to 100, so a slider value of
                // 0.456 rounds to 46.
                wnd.sldMusic.onValueChanged.AddListener((float _value) => SetMusicVolume(Mathf.RoundToInt(_value * 100f)));
            }
            if (wnd.sldAudio != null)
            {
                wnd.sldAudio.onValueChanged.AddListener((float _value) => SetAudioVolume(Mathf.RoundToInt(_value * 100f)));
            }
            // Steps start from the stored volume, not from the slider. From 95, an up step asks
            // for 105, which SetMusicVolume clamps to 100.
            ALUGUICommon.combineBtnClick(wnd.btnMusicUp, (GameObject _go) => SetMusicVolume(Singleton<SettingMgr>.instance.musicVolume + VOLUME_STEP));
            ALUGUICommon.combineBtnClick(wnd.btnMusicDown, (GameObject _go) => SetMusicVolume(Singleton<SettingMgr>.instance.musicVolume - VOLUME_STEP));
            ALUGUICommon.combineBtnClick(wnd.btnAudioUp, (GameObject _go) => SetAudioVolume(Singleton<SettingMgr>.instance.audioVolume + VOLUME_STEP));
            ALUGUICommon.combineBtnClick(wnd.btnAudioDown, (GameObject _go) => SetAudioVolume(Singleton<SettingMgr>.instance.audioVolume - VOLUME_STEP));

            _addToggle(wnd.tgChinese, (bool _isOn) => { if (_isOn) SetLanguage(BRIDAVEXLanguage.CN); });
            _addToggle(wnd.tgEnglish, (bool _isOn) => { if (_isOn) SetLanguage(BRIDAVEXLanguage.EN); });
        }

        /// <summary>
        /// Skips a missing toggle so that views without it still initialise.
        /// </summary>
        private static void _addToggle(UnityEngine.UI.Toggle _tog, UnityEngine.Events.UnityAction<bool> _action)
        {
            if (_tog != null)
            {
                _tog.onValueChanged.AddListener(_action);
            }
        }

        /// <summary>
        /// 每次打开回到主页，各项按当前设置显示
        /// </summary>
        protected override void _onShowWnd()
        {
            // Passing null leaves only goAccount, the main page, shown.
            ShowPage(null);
            // The account red mark shows while GetIsBind is false.
            ALUGUICommon.setGameObjEnable(wnd.goAccountRedIcon, !Singleton<SettingMgr>.instance.GetIsBind());
            RefreshBase();
            RefreshLanguage();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lPushItems.Count; i++)
            {
                _m_lPushItems[i].discard();
            }
            _m_lPushItems.Clear();
        }

        /// <summary>
        /// 显示一个分页（null 为主页）
        /// </summary>
        private void ShowPage(GameObject _page)
        {
            // Comparing each panel with the argument keeps at most one sub-page visible, and shows
            // goAccount only when the argument is null.
            ALUGUICommon.setGameObjEnable(wnd.goAccount, _page == null);
            ALUGUICommon.setGameObjEnable(wnd.goBase, _page == wnd.goBase);
            ALUGUICommon.setGameObjEnable(wnd.goPush, _page == wnd.goPush);
            ALUGUICommon.setGameObjEnable(wnd.goLanguage, _page == wnd.goLanguage);
            ALUGUICommon.setGameObjEnable(wnd.goBug, _page == wnd.goBug);
            ALUGUICommon.setGameObjEnable(wnd.goOther, _page == wnd.goOther);
        }

        /// <summary>基础设置：音乐、音效的开关与音量</summary>
        private void RefreshBase()
        {
            SettingMgr _t_setting = Singleton<SettingMgr>.instance;
            // Writing isOn fires the toggle listeners, which end in SetMusicOn or SetAudioOn.
            // SetMusicOn returns early because the value already matches, while SetAudioOn writes
            // the same value back.
            _setToggle(wnd.tgMusicOn, _t_setting.musicToggle);
            _setToggle(wnd.tgMusicOff, !_t_setting.musicToggle);
            _setToggle(wnd.tgAudioOn, _t_setting.audioToggle);
            _setToggle(wnd.tgAudioOff, !_t_setting.audioToggle);
            if (wnd.sldMusic != null)
            {
                // If the value changes, the slider's listener calls SetMusicVolume. That call
                // returns at once because the rounded value equals the stored one.
                wnd.sldMusic.value = _t_setting.musicVolume / 100f;
            }
            if (wnd.sldAudio != null)
            {
                wnd.sldAudio.value = _t_setting.audioVolume / 100f;
            }
        }

        /// <summary>语言：当前语言的开关打开；没有对应语言的开关不显示</summary>
        private void RefreshLanguage()
        {
            BRIDAVEXLanguage _t_language = Singleton<SettingMgr>.instance.Language;
            _setToggle(wnd.tgChinese, _t_language == BRIDAVEXLanguage.CN);
            _setToggle(wnd.tgEnglish, _t_language == BRIDAVEXLanguage.EN);
            // These two language toggles are always hidden; only Chinese and English are offered.
            ALUGUICommon.setGameObjEnable(wnd.tgRussia, false);
            ALUGUICommon.setGameObjEnable(wnd.tgTurkey, false);
        }

        private static void _setToggle(UnityEngine.UI.Toggle _tog, bool _isOn)
        {
            // Writing only on a change keeps unchanged toggles from firing their listeners.
            if (_tog != null && _tog.isOn != _isOn)
            {
                _tog.isOn = _isOn;
            }
        }

        private void SetMusicOn(bool _isOn)
        {
            // Returning on an unchanged value stops a redraw from restarting or stopping the music
            // again.
            if (Singleton<SettingMgr>.instance.musicToggle == _isOn)
            {
                return;
            }
            Singleton<SettingMgr>.instance.musicToggle = _isOn;
            // Turning music on resumes background music through playOldBackgroundMusic; turning it
            // off calls stopBackgroundMusic(true).
            if (_isOn)
            {
                Singleton<PlayAudioMgr>.instance.playOldBackgroundMusic();
            }
            else
            {
                Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(true);
            }
        }

        private void SetAudioOn(bool _isOn)
        {
            Singleton<SettingMgr>.instance.audioToggle = _isOn;
        }

        private void SetMusicVolume(int _volume)
        {
            // Clamping first means a step past either end stores 0 or 100. A repeated step at that
            // end then returns with nothing changed.
            _volume = Mathf.Clamp(_volume, 0, 100);
            if (Singleton<SettingMgr>.instance.musicVolume == _volume)
            {
                return;
            }
            Singleton<SettingMgr>.instance.musicVolume = _volume;
            // The slider is moved only when its rounded value differs, as after a button step.
            // When the slider itself made the call, the values match and nothing is written back.
            if (wnd.sldMusic != null && Mathf.RoundToInt(wnd.sldMusic.value * 100f) != _volume)
            {
                wnd.sldMusic.value = _volume / 100f;
            }
        }

        private void SetAudioVolume(int _volume)
        {
            _volume = Mathf.Clamp(_volume, 0, 100);
            if (Singleton<SettingMgr>.instance.audioVolume == _volume)
            {
                return;
            }
            Singleton<SettingMgr>.instance.audioVolume = _volume;
            if (wnd.sldAudio != null && Mathf.RoundToInt(wnd.sldAudio.value * 100f) != _volume)
            {
                wnd.sldAudio.value = _volume / 100f;
            }
        }

        /// <summary>换语言：保存玩家选择的语言，已翻译的文本清除</summary>
        private void SetLanguage(BRIDAVEXLanguage _language)
        {
            // An unchanged language is not saved again, so redrawing the language toggles does not
            // reach the save.
            if (Singleton<SettingMgr>.instance.Language == _language)
            {
                return;
            }
            Singleton<SettingMgr>.instance.SetLanguage(_language, true);
        }

        /// <summary>
        /// 推送分页：向服务器要一次推送开关，各项推送一行（按当前的开关）
        /// </summary>
        private void OnClickPush(GameObject _go)
        {
            ShowPage(wnd.goPush);
            // The load request goes out, and the rows are drawn at once from the switches
            // SettingMgr holds now.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_029_001_JPushSwitchLoad.make_029_001_JPushSwitchLoad());
            RefreshPush();
        }

        private void RefreshPush()
        {
            // Without the template row, the push page stays empty.
            if (null == wnd.monoPushItem)
            {
                return;
            }
            // Starts at the current row count, so rows are made only on the first open or when the
            // table has grown. For example, with 3 entries the first open wraps the template as
            // row 0 and clones two copies under the same parent; later opens make none.
            for (int i = _m_lPushItems.Count; i < PushMessageSwitchTable.Count; i++)
            {
                GUIMonoSetUpPushItem _t_mono = i == 0 ? wnd.monoPushItem
                    : Object.Instantiate(wnd.monoPushItem, wnd.monoPushItem.transform.parent);
                _m_lPushItems.Add(new GUIWndSetUpPushItem(_t_mono));
            }
            // Rows past the table count are hidden instead of removed.
            for (int i = 0; i < _m_lPushItems.Count; i++)
            {
                if (i < PushMessageSwitchTable.Count)
                {
                    _m_lPushItems[i].showWnd();
                    _m_lPushItems[i].SetData(PushMessageSwitchTable.PushMessageSwitchs(i));
                }
                else
                {
                    _m_lPushItems[i].hideWnd();
                }
            }
        }

        /// <summary>账号：绑定与切换账号的界面</summary>
        private void OnClickAccount(GameObject _go)
        {
            // Opens the account window; this window is not hidden by it.
            SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>.instance.showWnd();
        }

        private void OnClickBack(GameObject _go)
        {
            ShowPage(null);
        }

        private void OnClickClose(GameObject _go)
        {
            // Closing goes through OnReturn, which hides this window.
            OnReturn();
        }
    }
}
