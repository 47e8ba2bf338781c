using System;

namespace GarvaFen
{
    /// <summary>
    /// assetBundle资源版本信息
    /// </summary>
    [Serializable()]
    public class ALAssetBundleVersionInfo {       

        /// <summary>
        /// asset资源内部路径
        /// </summary>
        public string assetPath;
        
        /// <summary>
        /// AssetBundle完整性验证字符
        /// </summary>
        public string hashTag;

        /// <summary>
        /// 内容版本号
        /// </summary>
        public long versionNum;
                
        /// <summary>
        /// 文件大小(单位：byte)
        /// </summary>
        public long fileSize;
    }
}
