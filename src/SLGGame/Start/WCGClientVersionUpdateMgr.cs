/*
 * Runs a coroutine on _AALMonoMain that polls each frame until WCGGame reports RemoveResInited. It
 * then passes the internal/ entries of the update list to downloadPatches together with the
 * caller's done delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 启动时的版本更新: 等待远程资源版本, 再下载比本地新的内部资源(internal/),
    /// 外部资源(external/)留给登录后的后台下载
    /// </summary>
    public class WCGClientVersionUpdateMgr
    {
        private const string _INTERNAL_RES_PREFIX = "internal/";

        public void checkClientVersion(Action _doneDelegate)
        {
            _AALMonoMain.instance.StartCoroutine(_checkClientVersion(_doneDelegate));
        }

        private IEnumerator _checkClientVersion(Action _doneDelegate)
        {
            while (!Singleton<WCGGame>.instance.RemoveResInited)
                yield return null;

            List<ALAssetBundleVersionInfo> _t_list = SLGGameResModule.instance.GetUpdateList();
            // The prefix match is ordinal and case-sensitive. If the remote version failed to
            // load, the list comes out empty and the delegate runs at once. If any file fails, the
            // delegate waits for a successful RetryDownload.
            _t_list.RemoveAll(_info => !_info.assetPath.StartsWith(_INTERNAL_RES_PREFIX, StringComparison.Ordinal));
            if (_t_list.Count > 0)
                UnityEngine.Debug.LogFormat("更新内部资源 {0} 个", _t_list.Count);
            SLGGameResModule.instance.downloadPatches(_t_list, _doneDelegate);
        }
    }
}
