/*
 * Caches the settings and push switches that the server owns. Load and result callbacks write the
 * dictionaries, and the getters read them, using defaults for anything not yet received.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 玩家设置: 保存在服务器上的设置项与推送开关
    /// </summary>
    public partial class SettingMgr
    {
        /// <summary>
        /// 服务器上的设置项: 设置类型 -> 值
        /// </summary>
        private Dictionary<int, int> _m_dServerSetting = new Dictionary<int, int>();
        /// <summary>
        /// 推送开关: 推送类型 -> 是否打开
        /// </summary>
        private Dictionary<int, bool> _m_dPushSwitch = new Dictionary<int, bool>();
        /// <summary>
        /// 是否已收到服务器的推送开关列表
        /// </summary>
        private bool _m_bPushSwitchLoaded;

        /// <summary>
        /// 服务器上的设置值, 没有设置过时为_default
        /// </summary>
        public int GetServerSetting(int _type, int _default)
        {
            int _t_value;
            return _m_dServerSetting.TryGetValue(_type, out _t_value) ? _t_value : _default;
        }

        /// <summary>
        /// 推送是否打开; 收到开关列表前都为打开, 之后不在列表中的类型为关闭
        /// </summary>
        public bool IsPushOpen(int _type)
        {
            bool _t_open;
            if (_m_dPushSwitch.TryGetValue(_type, out _t_open))
                return _t_open;
            // Example: before OnPushSwitchLoad, every type reads as open. After a load of [2],
            // type 2 reads as open and type 3 reads as closed, unless a later switch result sets
            // it.
            return !_m_bPushSwitchLoaded;
        }

        /// <summary>
        /// 修改设置的返回: 成功时记下新值
        /// </summary>
        public void OnChangeSettingRes(int _resultCode, int _type, int _value)
        {
            // Only result code 0 counts as success; anything else is logged and the cached value
            // is left unchanged.
            if (_resultCode != 0)
            {
                Debug.LogErrorFormat("修改设置失败 type:{0} value:{1} result:{2}", _type, _value, _resultCode);
                return;
            }
            _m_dServerSetting[_type] = _value;
        }

        /// <summary>
        /// 推送开关列表: 列表中的类型为打开, 其余为关闭
        /// </summary>
        public void OnPushSwitchLoad(List<int> _openTypes)
        {
            _m_bPushSwitchLoaded = true;
            // The new list replaces all earlier switches, including ones set by
            // OnPushSwitchSettingRes. A null list still marks the switches as loaded, so every
            // type then reads as closed.
            _m_dPushSwitch.Clear();
            if (null == _openTypes)
                return;
            for (int i = 0; i < _openTypes.Count; i++)
                _m_dPushSwitch[_openTypes[i]] = true;
        }

        /// <summary>
        /// 修改推送开关的返回: 成功时记下开关
        /// </summary>
        public void OnPushSwitchSettingRes(int _resultCode, int _type, bool _isOpen)
        {
            if (_resultCode != 0)
            {
                Debug.LogErrorFormat("修改推送开关失败 type:{0} open:{1} result:{2}", _type, _isOpen, _resultCode);
                return;
            }
            _m_dPushSwitch[_type] = _isOpen;
        }
    }
}
