/*
 * Watches an asynchronous scene load from a coroutine: the caller passes the scene info, the
 * running AsyncOperation and callbacks, then runs dealCoroutine. Each frame until the operation is
 * done, the optional progress callback gets its progress. Afterwards the scene manager's current
 * scene info is set and the done callback receives that info.
 */
using UnityEngine;
using System.Collections;
using System;

namespace GarvaFen {
    /// <summary>
    /// 场景异步加载监听器
    /// </summary>
    public class ALCoroutineAsynLoadSceneMonitor : _IALCoroutineDealer {
        /// <summary>
        /// 场景信息
        /// </summary>
        private ALSceneInfo _m_siSceneInfo;
        /// <summary>
        /// 异步加载对象
        /// </summary>
        private AsyncOperation _m_aoAsyncOpObj;
        /// <summary>
        /// 处理进度回调
        /// </summary>
        private Action<float> _m_dProcessDelegate;
        /// <summary>
        /// 结束回调
        /// </summary>
        private Action<ALSceneInfo> _m_dDoneDelegate;

        /// <summary>
        /// With no progress callback, dealCoroutine only waits for the load and reports completion.
        /// </summary>
        public ALCoroutineAsynLoadSceneMonitor(ALSceneInfo _sceneInfo, AsyncOperation _sceneAsyncOp, Action<ALSceneInfo> _doneDelegate) {
            _m_siSceneInfo = _sceneInfo;
            _m_aoAsyncOpObj = _sceneAsyncOp;
            _m_dProcessDelegate = null;
            _m_dDoneDelegate = _doneDelegate;
        }

        public ALCoroutineAsynLoadSceneMonitor(ALSceneInfo _sceneInfo, AsyncOperation _sceneAsyncOp, Action<float> _processDelegate, Action<ALSceneInfo> _doneDelegate) {
            _m_siSceneInfo = _sceneInfo;
            _m_aoAsyncOpObj = _sceneAsyncOp;
            _m_dProcessDelegate = _processDelegate;
            _m_dDoneDelegate = _doneDelegate;
        }

        /// <summary>
        /// 处理协程
        /// </summary>
        /// <returns>The coroutine.</returns>
        public IEnumerator dealCoroutine() {
            while (!_m_aoAsyncOpObj.isDone) {
                if (null != _m_dProcessDelegate) {
                    _m_dProcessDelegate(_m_aoAsyncOpObj.progress);
                }

                // Yielding null resumes on the next frame, so progress is polled once per frame.
                yield return null;
            }

            if (null != _m_dProcessDelegate) {
                // The loop exits as soon as isDone is true without reporting that frame, so the
                // last value sent may be below 1. This call ends the reported sequence at 1.0.
                _m_dProcessDelegate(1.0f);
            }

            // 设置当前场景
            ALSceneMgr.instance.setSceneInfoObj(_m_siSceneInfo);

            if (null != _m_dDoneDelegate) {
                _m_dDoneDelegate(_m_siSceneInfo);
            }

            // Both delegates are dropped, so running this coroutine again would call neither
            // callback.
            _m_dDoneDelegate = null;
            _m_dProcessDelegate = null;
        }
    }
}
