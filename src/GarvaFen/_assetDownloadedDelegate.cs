namespace GarvaFen
{
    /// <summary>
    /// 资源加载完成回调
    /// </summary>
    /// <param name="_isSuc">是否成功</param>
    /// <param name="_assetObj">加载的AssetBundle对象，失败时为空</param>
    public delegate void _assetDownloadedDelegate(bool _isSuc, ALAssetBundleObj _assetObj);
}
