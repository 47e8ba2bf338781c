/*
 * Loads two platform reference sets, login platforms and pay platforms, from the platform resource
 * core and reports when both are in. A step counter sized to two collects each set's success. A
 * failure in either set logs the set's type and sends the login stage down its platform-resource
 * error path. Each nested core only supplies its resource core, asset path and object name to the
 * shared set loader.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 平台参考表: 登录平台与支付平台, 从平台资源的参考表中加载
    /// </summary>
    public class WCGPRefCoreMgr
    {
        public class WCGPAppLoginPlatformRefCore : _ATALBasicRefSetCore<WCGAppLoginPlatformRefObj>
        {
            protected override ALResourceCore _resCore { get { return WCGPlatResCore.instance; } }
            protected override string _assetPath { get { return WCGSOAppLoginPlatformRefSet.assetPath; } }
            protected override string _objName { get { return WCGSOAppLoginPlatformRefSet.objName; } }

            /// <summary>
            /// 登录平台类型对应的平台信息, 没有时为null
            /// </summary>
            public WCGAppLoginPlatformRefObj getRef(int _platformType)
            {
                return getRefObj(_platformType);
            }
        }

        public class WCGPAppPayPlatformRefCore : _ATALBasicRefSetCore<WCGAppPayPlatformRefObj>
        {
            protected override ALResourceCore _resCore { get { return WCGPlatResCore.instance; } }
            protected override string _assetPath { get { return WCGSOAppPayPlatformRefSet.assetPath; } }
            protected override string _objName { get { return WCGSOAppPayPlatformRefSet.objName; } }
        }

        private readonly ALStepCounter _m_scInitCounter;

        public WCGPRefCoreMgr()
        {
            appLoginPlatformMap = new WCGPAppLoginPlatformRefCore();
            appPayPlatformMap = new WCGPAppPayPlatformRefCore();
            _m_scInitCounter = new ALStepCounter();
        }

        public WCGPAppLoginPlatformRefCore appLoginPlatformMap { get; private set; }
        public WCGPAppPayPlatformRefCore appPayPlatformMap { get; private set; }

        /// <summary>
        /// 加载所有平台参考表, 全部加载后调用_doneDelegate
        /// </summary>
        public void InitAllRefCore(Action _doneDelegate)
        {
            // The counter is reset, sized and given the callback before either load starts, so a
            // load that completes immediately still counts toward the two steps.
            _m_scInitCounter.resetAll();
            _m_scInitCounter.chgTotalStepCount(2);
            _m_scInitCounter.regAllDoneDelegate(_doneDelegate);
            appLoginPlatformMap.init(_m_scInitCounter.addDoneStepCount, _onInitFail);
            appPayPlatformMap.init(_m_scInitCounter.addDoneStepCount, _onInitFail);
        }

        private void _onInitFail(Type _type)
        {
            UnityEngine.Debug.LogErrorFormat("平台参考表 {0} 加载失败", _type);
            WCGPStageLogin.OnFailProcess(LoginStageError.plat_res_init_error);
        }
    }
}
