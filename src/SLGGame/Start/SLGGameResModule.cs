/*
 * Keeps the patch folder and its version records in step with a remote version list. init loads
 * the saved version file into _m_dLocalVersionDic and _patchInfo. loadRemoteVersion fills
 * _m_lRemoteVersionList, and GetUpdateList compares the two lists by path and version number.
 * downloadPatches starts one download per entry and counts the ones in flight. Each success
 * updates the local records and rewrites the version file, and each failure waits in
 * _m_lFailedList for RetryDownload. The done delegate runs only when the counter is zero and no
 * failure remains, so init and loadRemoteVersion must run before GetUpdateList and
 * downloadPatches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 游戏资源管理器: 资源先从补丁目录wcg_game查找, 再从包内查找; 管理本地补丁版本记录,
    /// 远程资源版本, 补丁下载与重试, 以及注册的资源核心和对象缓存。
    /// 版本文件(本地补丁记录与远程版本相同格式)为文本: 第一行 "版本号 服务器资源版本",
    /// 其后每行一个资源 "资源路径 版本号 文件大小 校验串"。
    /// </summary>
    public class SLGGameResModule : ALResourceCore
    {
        public const string PATCH_PATH = "wcg_game";
        public const string VERSION_FILE = "version.txt";
        /// <summary>
        /// Passed as the last argument of every downloadFile call, for first attempts and retries
        /// alike.
        /// </summary>
        private const int _RETRY_COUNT = 3;

        private static SLGGameResModule _g_instance = new SLGGameResModule();
        public static SLGGameResModule instance
        {
            get { return _g_instance; }
        }

        private readonly UnityDownloadFileMgr _m_dmDownloadMgr;
        /// <summary>
        /// Keyed by asset path and holding only files recorded as present in the patch folder;
        /// GetUpdateList compares against it and _saveLocalVersion writes it out.
        /// </summary>
        private readonly Dictionary<string, ALAssetBundleVersionInfo> _m_dLocalVersionDic;
        private readonly List<ALAssetBundleVersionInfo> _m_lRemoteVersionList;
        /// <summary>
        /// Files whose latest download reported an error; while this list is non-empty the done
        /// delegate is held back.
        /// </summary>
        private readonly List<ALAssetBundleVersionInfo> _m_lFailedList;
        private readonly List<SLGResCoreInterface> _m_lResCoreList;
        private readonly List<SLGResCacheInterface> _m_lResCacheList;
        /// <summary>
        /// Downloads started but not yet reported: raised in _downloadPatch and lowered in
        /// _onPatchDownloaded.
        /// </summary>
        private int _m_iPatchDownloadingCount;
        /// <summary>
        /// Done delegate of the current batch; it is cleared once it has run, so it fires at most
        /// once.
        /// </summary>
        private Action _m_dPatchDoneDelegate;

        protected SLGGameResModule()
        {
            _m_dmDownloadMgr = new UnityDownloadFileMgr();
            _m_dLocalVersionDic = new Dictionary<string, ALAssetBundleVersionInfo>();
            _m_lRemoteVersionList = new List<ALAssetBundleVersionInfo>();
            _m_lFailedList = new List<ALAssetBundleVersionInfo>();
            _m_lResCoreList = new List<SLGResCoreInterface>();
            _m_lResCacheList = new List<SLGResCacheInterface>();
            serverResVersion = string.Empty;
        }

        /// <summary>
        /// 服务器资源版本, 远程版本未加载时为空
        /// </summary>
        public string serverResVersion { get; private set; }

        /// <summary>
        /// 远程资源版本号
        /// </summary>
        public long remoteVersionNum { get; private set; }

        /// <summary>
        /// 补丁下载错误
        /// </summary>
        public event DownloadErrorHandler OnDownloadError
        {
            add { _m_dmDownloadMgr.OnDownloadError += value; }
            remove { _m_dmDownloadMgr.OnDownloadError -= value; }
        }

        /// <summary>
        /// 读取本地补丁记录, 完成后调用_doneDelegate; _patchCheckLocalVer时丢弃文件已不在的记录
        /// </summary>
        public void init(Action _doneDelegate, bool _patchCheckLocalVer)
        {
            // A fresh _patchInfo is built on every call, so calling init again drops entries
            // registered by an earlier call instead of mixing them.
            _patchInfo = new ALLocalPatchInfo(PATCH_PATH);
            _m_dLocalVersionDic.Clear();

            string _t_file = Path.Combine(_patchInfo.patchLocalFullPath, VERSION_FILE);
            long _t_versionNum;
            string _t_serverVersion;
            List<ALAssetBundleVersionInfo> _t_list = new List<ALAssetBundleVersionInfo>();
            // A missing or malformed file leaves the records empty, so every remote entry then
            // counts as an update. The header numbers read here are discarded; remoteVersionNum
            // and serverResVersion come only from loadRemoteVersion.
            if (File.Exists(_t_file) && _parseVersion(File.ReadAllText(_t_file), out _t_versionNum, out _t_serverVersion, _t_list))
            {
                for (int i = 0; i < _t_list.Count; i++)
                {
                    // With the check on, a record whose file has gone from disk is skipped, so
                    // GetUpdateList offers that file again. The version file on disk is only
                    // rewritten after the next successful download.
                    if (_patchCheckLocalVer && !File.Exists(Path.Combine(_patchInfo.patchLocalFullPath, _t_list[i].assetPath)))
                        continue;
                    // A later line for the same path overwrites an earlier one.
                    _m_dLocalVersionDic[_t_list[i].assetPath] = _t_list[i];
                    _patchInfo.addPatchFileInfo(_t_list[i]);
                }
            }

            if (null != _doneDelegate)
                _doneDelegate();
        }

        /// <summary>
        /// 读入远程版本文本, 格式错误时返回false且保留原信息
        /// </summary>
        public bool loadRemoteVersion(string _text)
        {
            long _t_versionNum;
            string _t_serverVersion;
            // Parsing goes into a temporary list first, which is what lets a failed parse leave
            // the current remote list untouched.
            List<ALAssetBundleVersionInfo> _t_list = new List<ALAssetBundleVersionInfo>();
            if (!_parseVersion(_text, out _t_versionNum, out _t_serverVersion, _t_list))
                return false;

            remoteVersionNum = _t_versionNum;
            serverResVersion = _t_serverVersion;
            _m_lRemoteVersionList.Clear();
            _m_lRemoteVersionList.AddRange(_t_list);
            return true;
        }

        /// <summary>
        /// 远程版本中比本地补丁新的资源
        /// </summary>
        public List<ALAssetBundleVersionInfo> GetUpdateList()
        {
            List<ALAssetBundleVersionInfo> _t_list = new List<ALAssetBundleVersionInfo>();
            for (int i = 0; i < _m_lRemoteVersionList.Count; i++)
            {
                ALAssetBundleVersionInfo _t_local;
                // An entry is skipped only when the local record has an equal or higher version.
                // For example, local 4 with remote 5 is listed and local 5 with remote 5 is not. A
                // path with no local record is always listed, and paths that exist only locally
                // are ignored.
                if (_m_dLocalVersionDic.TryGetValue(_m_lRemoteVersionList[i].assetPath, out _t_local) && _t_local.versionNum >= _m_lRemoteVersionList[i].versionNum)
                    continue;
                _t_list.Add(_m_lRemoteVersionList[i]);
            }
            return _t_list;
        }

        /// <summary>
        /// 下载补丁文件, 全部成功后调用_doneDelegate; 失败的文件通过OnDownloadError通知, 由RetryDownload重新下载
        /// </summary>
        public void downloadPatches(List<ALAssetBundleVersionInfo> _list, Action _doneDelegate)
        {
            // A new batch replaces any earlier done delegate and forgets earlier failures.
            // Downloads still running from an earlier batch keep counting in
            // _m_iPatchDownloadingCount.
            _m_dPatchDoneDelegate = _doneDelegate;
            _m_lFailedList.Clear();
            _m_iPatchDownloadingCount = 0;
            for (int i = 0; i < _list.Count; i++)
                _downloadPatch(_list[i]);
            // Covers the empty list: with nothing started and no failures, the done delegate runs
            // at once.
            _checkPatchDone();
        }

        public bool IsDownloading()
        {
            return _m_dmDownloadMgr.IsDownloading();
        }

        /// <summary>
        /// 重新下载失败的补丁
        /// </summary>
        public void RetryDownload(NetworkReachability _reachability)
        {
            // With no network the failed list is kept as it is for a later call.
            if (_reachability == NetworkReachability.NotReachable)
                return;

            // The list is copied and cleared before restarting, because a download that fails
            // again adds itself back through _onPatchDownloaded. The done delegate is not checked
            // here; it can only run after one of the retried downloads succeeds.
            List<ALAssetBundleVersionInfo> _t_list = new List<ALAssetBundleVersionInfo>(_m_lFailedList);
            _m_lFailedList.Clear();
            for (int i = 0; i < _t_list.Count; i++)
                _downloadPatch(_t_list[i]);
        }

        private void _downloadPatch(ALAssetBundleVersionInfo _info)
        {
            // The relative asset path is appended to the same base URL that serves the remote
            // version file, and the same relative path is used under the patch folder.
            string _t_url = WCGSettingFunc.getGameResUpdateURL() + "/" + _info.assetPath;
            string _t_localFile = Path.Combine(_patchInfo.patchLocalFullPath, _info.assetPath);
            // Creates the asset's subfolders; for internal/ui/a.ab, for example, it creates
            // internal/ui under the patch folder.
            Directory.CreateDirectory(Path.GetDirectoryName(_t_localFile));
            // Counted before downloadFile is called, so the decrement in _onPatchDownloaded always
            // has a matching increment.
            _m_iPatchDownloadingCount++;
            _m_dmDownloadMgr.downloadFile(_t_url, _t_localFile, _info.fileSize, new _PatchDownloadDelegate(this, _info), _RETRY_COUNT);
        }

        private void _onPatchDownloaded(ALAssetBundleVersionInfo _info, string _error)
        {
            _m_iPatchDownloadingCount--;
            // A failed file keeps its old local record, if it had one, so it still counts as an
            // update.
            if (!string.IsNullOrEmpty(_error))
            {
                Debug.LogErrorFormat("补丁 {0} 下载失败: {1}", _info.assetPath, _error);
                // Contains keeps a file listed once even when it is reported as failed more than
                // once.
                if (!_m_lFailedList.Contains(_info))
                    _m_lFailedList.Add(_info);
                return;
            }

            // The remote entry becomes the local record. The version file is then rewritten, so a
            // finished file is remembered even if the rest of the batch never completes.
            _m_dLocalVersionDic[_info.assetPath] = _info;
            _patchInfo.addPatchFileInfo(_info);
            _saveLocalVersion();
            _checkPatchDone();
        }

        private void _checkPatchDone()
        {
            // Returns while any download is running, while any failure is unresolved, or when no
            // batch is waiting.
            if (_m_iPatchDownloadingCount > 0 || _m_lFailedList.Count > 0 || null == _m_dPatchDoneDelegate)
                return;

            // The field is cleared before the call, so the delegate runs only once and a
            // downloadPatches started inside it can set a new one.
            Action _t_delegate = _m_dPatchDoneDelegate;
            _m_dPatchDoneDelegate = null;
            _t_delegate();
        }

        private void _saveLocalVersion()
        {
            StringBuilder _t_sb = new StringBuilder();
            // Uses the same layout that _parseVersion reads. The header carries the current remote
            // numbers, while each entry line keeps its own version, size and hash tag.
            _t_sb.Append(remoteVersionNum).Append(' ').Append(serverResVersion).Append('\n');
            foreach (ALAssetBundleVersionInfo _t_info in _m_dLocalVersionDic.Values)
                _t_sb.Append(_t_info.assetPath).Append(' ').Append(_t_info.versionNum).Append(' ').Append(_t_info.fileSize).Append(' ').Append(_t_info.hashTag).Append('\n');

            Directory.CreateDirectory(_patchInfo.patchLocalFullPath);
            File.WriteAllText(Path.Combine(_patchInfo.patchLocalFullPath, VERSION_FILE), _t_sb.ToString());
        }

        private static bool _parseVersion(string _text, out long _versionNum, out string _serverVersion, List<ALAssetBundleVersionInfo> _list)
        {
            _versionNum = 0;
            _serverVersion = string.Empty;
            if (string.IsNullOrEmpty(_text))
                return false;

            // Carriage returns are removed so that CRLF text parses the same as LF text;
            // RemoveEmptyEntries below collapses runs of spaces.
            string[] _t_lines = _text.Replace("\r", string.Empty).Split('\n');
            string[] _t_head = _t_lines[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Header example: "12 s1" gives version 12 and server version s1. A header with one
            // word or a non-numeric first word fails.
            if (_t_head.Length < 2 || !long.TryParse(_t_head[0], out _versionNum))
                return false;
            _serverVersion = _t_head[1];

            for (int i = 1; i < _t_lines.Length; i++)
            {
                // Entry example: "internal/a.ab 5 2048 h1" gives version 5, size 2048 and hash h1.
                // The hash is optional and blank lines are skipped. An entry with fewer than three
                // words, or with a non-numeric version or size, fails the whole text.
                string[] _t_parts = _t_lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (_t_parts.Length == 0)
                    continue;
                ALAssetBundleVersionInfo _t_info = new ALAssetBundleVersionInfo();
                if (_t_parts.Length < 3 || !long.TryParse(_t_parts[1], out _t_info.versionNum) || !long.TryParse(_t_parts[2], out _t_info.fileSize))
                    return false;
                _t_info.assetPath = _t_parts[0];
                _t_info.hashTag = _t_parts.Length > 3 ? _t_parts[3] : string.Empty;
                _list.Add(_t_info);
            }
            return true;
        }

        #region 资源核心与缓存
        /// <summary>
        /// Null and already-added cores are ignored; AddResCache below follows the same rule for
        /// caches.
        /// </summary>
        public void AddResCore(SLGResCoreInterface _resCore)
        {
            if (null != _resCore && !_m_lResCoreList.Contains(_resCore))
                _m_lResCoreList.Add(_resCore);
        }

        public void AddResCache(SLGResCacheInterface _resCache)
        {
            if (null != _resCache && !_m_lResCacheList.Contains(_resCache))
                _m_lResCacheList.Add(_resCache);
        }
        #endregion

        /// <summary>
        /// 一个补丁文件的下载结果
        /// </summary>
        private class _PatchDownloadDelegate : _UnityDownloadFileDelegate
        {
            private readonly SLGGameResModule _m_module;
            private readonly ALAssetBundleVersionInfo _m_info;

            public _PatchDownloadDelegate(SLGGameResModule _module, ALAssetBundleVersionInfo _info)
            {
                _m_module = _module;
                _m_info = _info;
            }

            /// <summary>
            /// Reports to the module first, then tells downloadDealer that this delegate is
            /// finished.
            /// </summary>
            public override void _onWWWLoaded(string _localFilePath, string _error)
            {
                _m_module._onPatchDownloaded(_m_info, _error);
                downloadDealer.DelegateDone();
            }
        }
    }
}
