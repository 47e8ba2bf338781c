/*
 * Expands the .7z packages shipped in a streaming-assets folder into the local patch folder, one
 * package per coroutine step, and reports progress and completion through the callbacks given to
 * init. init hands this object to ALCoroutineDealerMgr, which drives dealCoroutine. The expanded
 * version is kept in a "<dir>.version" file in the patch folder. That file is written only after
 * every package succeeds, so a failed or stopped run starts over the next time. discard clears the
 * callbacks and makes the coroutine stop at its next check without finishing.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 随包资源自动解压
    /// 包内资源目录下_expandDirName中的7z资源包依次解压到本地补丁目录，每帧一个；
    /// 补丁目录中记录已解压的版本，版本相同时不再解压
    /// </summary>
    public class ALAutoExpandPack : _IALCoroutineDealer
    {
        /// <summary>
        /// 解压出错时通知，错误类型为autoExpand_error
        /// </summary>
        public event DownloadErrorHandler OnDownloadError;

        /// <summary>
        /// This version is compared with the version file to skip the work, and it is written to
        /// that file after a successful expansion.
        /// </summary>
        private long _m_lExpandResNum;
        private string _m_sExpandDirName;
        private string _m_sPatchPath;
        private ALLocalPatchInfo _m_piPatchInfo;

        private Action _m_dOnStart;
        private Action<long, long> _m_dOnExpand;
        private Action<long> _m_dOnDone;

        /// <summary>
        /// Set only when the coroutine reaches its end without a failure or a discard.
        /// </summary>
        private bool _m_bIsDone;
        private bool _m_bDiscarded;

        /// <param name="_expandResNum">随包资源的版本</param>
        /// <param name="_expandDirName">包内资源目录下随包资源所在的目录名</param>
        /// <param name="_patchPath">本地补丁目录名</param>
        /// <param name="_patchInfo">本地补丁信息</param>
        public ALAutoExpandPack(long _expandResNum, string _expandDirName, string _patchPath, ALLocalPatchInfo _patchInfo)
        {
            _m_lExpandResNum = _expandResNum;
            _m_sExpandDirName = _expandDirName;
            _m_sPatchPath = _patchPath;
            _m_piPatchInfo = _patchInfo;
            _m_bIsDone = false;
            _m_bDiscarded = false;
        }

        /// <summary>
        /// 是否已完成
        /// </summary>
        public bool IsDone
        {
            get { return _m_bIsDone; }
        }

        /// <summary>
        /// 开始解压：_onStart在需要解压时调用，_onExpand报告已解压与总的字节数，_onDone报告完成的版本
        /// </summary>
        public void init(Action _onStart, Action<long, long> _onExpand, Action<long> _onDone)
        {
            _m_dOnStart = _onStart;
            _m_dOnExpand = _onExpand;
            _m_dOnDone = _onDone;
            // The callbacks are stored before registering, because the coroutine reads them as it
            // runs.
            ALCoroutineDealerMgr.instance.addCoroutine(this);
        }

        /// <summary>
        /// 停止解压
        /// </summary>
        public void discard()
        {
            // The flag is checked before each package and before completion, so a package that is
            // already expanding still finishes.
            _m_bDiscarded = true;
            _m_dOnStart = null;
            _m_dOnExpand = null;
            _m_dOnDone = null;
        }

        private string _patchFullPath
        {
            get
            {
                // When patch info is given, its full path overrides the persistent-data path built
                // from _m_sPatchPath.
                if (null != _m_piPatchInfo)
                    return _m_piPatchInfo.patchLocalFullPath;
                return Application.persistentDataPath + "/" + _m_sPatchPath;
            }
        }

        private string _versionFile
        {
            // For example, with _m_sExpandDirName "res" this is "<patch folder>/res.version".
            get { return Path.Combine(_patchFullPath, _m_sExpandDirName + ".version"); }
        }

        public IEnumerator dealCoroutine()
        {
            string _t_srcDir = Path.Combine(Application.streamingAssetsPath, _m_sExpandDirName);
            // A missing folder gives an empty list, which skips straight to completion without
            // writing a version file.
            string[] _t_packList = Directory.Exists(_t_srcDir) ? Directory.GetFiles(_t_srcDir, "*.7z") : new string[0];
            // The ordinal sort fixes the expansion order, so it does not depend on the order in
            // which the file system lists files.
            Array.Sort(_t_packList, StringComparer.Ordinal);

            // The version already expanded is recorded beside the patch, so an unchanged package is
            // not expanded again.
            if (_t_packList.Length > 0 && _readExpandedVersion() != _m_lExpandResNum)
            {
                // The total uses the compressed package sizes, the same unit later added to
                // _t_doneSize. For example, packages of 30 and 70 bytes report (30,100) and then
                // (100,100).
                long _t_totalSize = 0;
                for (int i = 0; i < _t_packList.Length; i++)
                    _t_totalSize += new FileInfo(_t_packList[i]).Length;

                if (null != _m_dOnStart)
                    _m_dOnStart();

                long _t_doneSize = 0;
                for (int i = 0; i < _t_packList.Length; i++)
                {
                    if (_m_bDiscarded)
                        yield break;

                    try
                    {
                        // Each package goes to the patch folder under its own file name, and any
                        // exception here stops the whole run.
                        ALLZMACommon.DecompressFileLZMA(_t_packList[i], Path.Combine(_patchFullPath, Path.GetFileName(_t_packList[i])));
                    }
                    catch (Exception _ex)
                    {
                        Debug.LogErrorFormat("随包资源解压失败: {0} {1}", _t_packList[i], _ex.Message);
                        // On failure, the error event gets the package path, the version file is
                        // left unchanged, and neither IsDone nor _onDone is reached.
                        if (null != OnDownloadError)
                            OnDownloadError(_t_packList[i], DownloadErrorType.autoExpand_error);
                        yield break;
                    }

                    _t_doneSize += new FileInfo(_t_packList[i]).Length;
                    if (null != _m_dOnExpand)
                        _m_dOnExpand(_t_doneSize, _t_totalSize);
                    // Yielding after each package spreads the work over frames, one package per
                    // frame.
                    yield return null;
                }

                // This runs only after the loop completes, so an interrupted run never marks the
                // version as expanded.
                File.WriteAllText(_versionFile, _m_lExpandResNum.ToString());
            }

            // A discard after the last package still stops completion, even though the version
            // file may already be written.
            if (_m_bDiscarded)
                yield break;

            _m_bIsDone = true;
            if (null != _m_dOnDone)
                _m_dOnDone(_m_lExpandResNum);
        }

        private long _readExpandedVersion()
        {
            long _t_version;
            // A missing file or text that cannot be parsed gives -1. For example, the text " 12\n"
            // trims to 12, so an _m_lExpandResNum of 12 skips expansion.
            if (File.Exists(_versionFile) && long.TryParse(File.ReadAllText(_versionFile).Trim(), out _t_version))
                return _t_version;
            return -1;
        }
    }
}
