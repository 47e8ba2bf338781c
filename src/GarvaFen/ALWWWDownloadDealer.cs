/*
 * Downloads an AssetBundle over HTTP and loads it from memory. startLoad registers the dealer with
 * ALCoroutineDealerMgr. dealCoroutine sends a GET request; on failure it keeps and logs the error,
 * otherwise it loads the bundle from the received bytes. It then disposes the request and passes
 * the bundle to _onLoaded, or null on failure.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace GarvaFen
{
    /// <summary>
    /// 从网络地址下载AssetBundle到内存并加载的处理对象
    /// </summary>
    public class ALWWWDownloadDealer : _AALBaseAssetBundleDealer, _IALCoroutineDealer
    {
        private string _m_sURL;
        private string _m_sError;

        public ALWWWDownloadDealer(ALResourceCore _resCore, string _assetPath, string _url)
            : base(_resCore, _assetPath)
        {
            _m_sURL = _url;
        }

        /// <summary>
        /// 下载错误信息
        /// </summary>
        public string error
        {
            get { return _m_sError; }
        }

        public override void startLoad()
        {
            ALCoroutineDealerMgr.instance.addCoroutine(this);
        }

        public IEnumerator dealCoroutine()
        {
            UnityWebRequest _t_request = UnityWebRequest.Get(_m_sURL);
            yield return _t_request.SendWebRequest();

            AssetBundle _t_assetBundle = null;
            if (_t_request.isNetworkError || _t_request.isHttpError)
            {
                _m_sError = _t_request.error;
                Debug.LogErrorFormat("下载资源失败: {0} {1}", _m_sURL, _m_sError);
            }
            else
            {
                _t_assetBundle = AssetBundle.LoadFromMemory(_t_request.downloadHandler.data);
            }
            // The request is disposed after its bytes have been loaded and before any callbacks
            // run.
            _t_request.Dispose();

            _onLoaded(_t_assetBundle);
        }
    }
}
