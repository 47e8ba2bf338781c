/*
 * A plain record of one pending load: the bundle path, the object wanted from it and the callback
 * to run when done. All fields stay publicly writable.
 */
namespace GarvaFen
{
    /// <summary>
    /// 加载中的资源对象信息：所在AssetBundle、对象名与完成回调
    /// </summary>
    public class ALLoadingAssetInfo
    {
        public string assetPath;
        public string objName;
        public _assetDownloadedDelegate doneDelegate;

        public ALLoadingAssetInfo(string _assetPath, string _objName, _assetDownloadedDelegate _doneDelegate)
        {
            assetPath = _assetPath;
            objName = _objName;
            doneDelegate = _doneDelegate;
        }
    }
}
