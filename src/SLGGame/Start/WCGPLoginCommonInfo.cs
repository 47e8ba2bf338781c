/*
 * Loads the login common settings object from the platform resource core through the base
 * single-object loader. It adds a one-shot failure callback to that loader. The object name and
 * path come from WCGPSOLoginCommonInfo.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 登陆通用信息(登陆场景, 场景摄像机设置, 点击音效), 从平台资源的参考表中加载
    /// </summary>
    public class WCGPLoginCommonInfo : _ATALBasicSingleRefObj<WCGPSOLoginCommonInfo>
    {
        private static WCGPLoginCommonInfo _g_instance = new WCGPLoginCommonInfo();
        public static WCGPLoginCommonInfo instance
        {
            get { return _g_instance; }
        }

        private Action _m_dFailDelegate;

        protected WCGPLoginCommonInfo()
        {
        }

        protected override string _objName
        {
            get { return WCGPSOLoginCommonInfo.objName; }
        }

        protected override string _resPath
        {
            get { return WCGPSOLoginCommonInfo.assetPath; }
        }

        protected override ALResourceCore _resCore
        {
            get { return WCGPlatResCore.instance; }
        }

        /// <summary>
        /// 加载登陆通用信息, 成功调用_sucDelegate, 失败调用_failDelegate
        /// </summary>
        public void init(Action _sucDelegate, Action _failDelegate)
        {
            // Stored before the base init starts loading, so a load that finishes at once still
            // sees it.
            _m_dFailDelegate = _failDelegate;
            init(_sucDelegate);
        }

        protected override void _onObjLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            base._onObjLoaded(_isSuc, _assetObj);
            // A null obj after the base handler counts as failure; the delegate is cleared before
            // the call, so it runs at most once and an init made inside it keeps its own delegate.
            if (null == obj && null != _m_dFailDelegate)
            {
                Action _t_delegate = _m_dFailDelegate;
                _m_dFailDelegate = null;
                _t_delegate();
            }
        }
    }
}
