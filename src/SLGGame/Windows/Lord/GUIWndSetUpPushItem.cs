/*
 * Shows one push setting with on and off toggles. SetData stores the push type and sets the
 * toggles from SettingMgr under a flag. A toggle turning on sends a switch request to the server
 * for that type; the local setting is not changed here.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 设置的推送分页的一行：推送的说明与开、关两个开关；切换时向服务器保存该推送的开关
    /// </summary>
    public class GUIWndSetUpPushItem : _ATALBasicUISubWnd<GUIMonoSetUpPushItem>
    {
        /// <summary>
        /// Push type of the shown entry, taken from the table record in SetData. It is 0 until
        /// SetData runs.
        /// </summary>
        private int _m_iPushType;
        /// <summary>按设置刷新开关时不发请求</summary>
        private bool _m_bRefreshing;

        public GUIWndSetUpPushItem(GUIMonoSetUpPushItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            if (wnd.tgOn != null)
            {
                // Only the toggle turning on acts, so one click sends at most one request.
                wnd.tgOn.onValueChanged.AddListener((bool _isOn) => { if (_isOn) OnSwitch(true); });
            }
            if (wnd.tgOff != null)
            {
                wnd.tgOff.onValueChanged.AddListener((bool _isOn) => { if (_isOn) OnSwitch(false); });
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// 一项推送：说明文字，开关按玩家当前的设置
        /// </summary>
        public void SetData(PushMessageSwitch _refData)
        {
            _m_iPushType = (int)_refData.Type;
            ALUGUICommon.setLabelTxt(wnd.txtInfo, SLGLanguageSqlite.instance.getLanguage(_refData.Key));
            bool _t_open = Singleton<SettingMgr>.instance.IsPushOpen(_m_iPushType);
            // Setting isOn fires the listeners above, and this flag makes OnSwitch ignore those
            // calls.
            _m_bRefreshing = true;
            if (wnd.tgOn != null)
            {
                wnd.tgOn.isOn = _t_open;
            }
            if (wnd.tgOff != null)
            {
                wnd.tgOff.isOn = !_t_open;
            }
            _m_bRefreshing = false;
        }

        private void OnSwitch(bool _isOpen)
        {
            // No request is sent when the choice matches the stored setting, for example when the
            // player clicks the toggle that is already on.
            if (_m_bRefreshing || Singleton<SettingMgr>.instance.IsPushOpen(_m_iPushType) == _isOpen)
            {
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_029_002_JPushSwitchSetting.make_029_002_JPushSwitchSetting(_m_iPushType, _isOpen));
        }
    }
}
