/*
 * Stores an overall version number and a list of per-asset version entries as a Unity
 * ScriptableObject asset; the constructor starts the list empty rather than null.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// assetBundle资源版本信息表格数据ScriptableObject
    /// </summary>
    public class ALSOAssetBundleVersionSet : UnityEngine.ScriptableObject {
        public long versionNum;
        public List<ALAssetBundleVersionInfo> versionInfoList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ALSOAssetBundleVersionSet() {            
            versionInfoList = new List<ALAssetBundleVersionInfo>();
        }
    }
}
