/*
 * Keeps the name of the patch folder under the writable data folder and a table of version info
 * for patch files, keyed by asset path.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 本地资源补丁信息
    /// 下载的资源保存在可写目录下的补丁目录中，记录每个补丁文件的版本信息
    /// </summary>
    public class ALLocalPatchInfo
    {
        private string _m_sPatchPath;
        private Dictionary<string, ALAssetBundleVersionInfo> _m_dPatchFileInfoDic;

        public ALLocalPatchInfo(string _patchPath)
        {
            _m_sPatchPath = _patchPath;
            _m_dPatchFileInfoDic = new Dictionary<string, ALAssetBundleVersionInfo>();
        }

        /// <summary>
        /// 补丁目录名
        /// </summary>
        public string patchPath
        {
            get { return _m_sPatchPath; }
        }

        /// <summary>
        /// 补丁目录完整路径
        /// </summary>
        public string patchLocalFullPath
        {
            // Example: a patchPath of patch gives persistentDataPath/patch.
            get { return Application.persistentDataPath + "/" + _m_sPatchPath; }
        }

        /// <summary>
        /// 添加(替换)一个补丁文件的版本信息
        /// </summary>
        public void addPatchFileInfo(ALAssetBundleVersionInfo _versionInfo)
        {
            if (null == _versionInfo || null == _versionInfo.assetPath)
                return;
            // A later entry for the same assetPath replaces the earlier one. Entries without a
            // path are ignored, because a null key cannot be stored.
            _m_dPatchFileInfoDic[_versionInfo.assetPath] = _versionInfo;
        }
    }
}
