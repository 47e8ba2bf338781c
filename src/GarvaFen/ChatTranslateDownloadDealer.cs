/*
 * Downloads text from one URL and hands it to a success callback, retrying on network errors.
 * InitDownload builds a dealer and registers it with ALCoroutineDealerMgr, whose dealCoroutine
 * issues the GET request. On a network error, _onLoadFail re-registers the same instance, and the
 * shared _m_iFailCount caps the retries. On any other outcome, _onLoadSuc receives the response
 * body.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace GarvaFen
{
    public class ChatTranslateDownloadDealer : _IALCoroutineDealer
    {
        private UnityWebRequest _m_wDownloadingObj;
        private string _m_sRootURL;
        private int _m_iFailCount;

        private System.Action<string> _m_vActionSuc;

        protected ChatTranslateDownloadDealer(System.Action<string> _ActionSuc, string _rootURL)
        {
            _m_wDownloadingObj = null;
            _m_vActionSuc = _ActionSuc;
            _m_sRootURL = _rootURL;
            // Counts down on each retry, so a request that keeps failing is sent at most four
            // times: the first attempt plus three retries.
            _m_iFailCount = 3;
        }

        public static void InitDownload(System.Action<string> _ActionSuc, string _rootURL)
        {
            var dkLoader = new ChatTranslateDownloadDealer(_ActionSuc, _rootURL);
            ALCoroutineDealerMgr.instance.addCoroutine(dkLoader);
        }

        public IEnumerator dealCoroutine()
        {
            _m_wDownloadingObj = UnityWebRequest.Get(_m_sRootURL);
            _m_wDownloadingObj.redirectLimit = 3;
            yield return _m_wDownloadingObj.SendWebRequest();
            // Only network-level errors are retried; any other completed response goes to
            // _onLoadSuc.
            if (_m_wDownloadingObj.isNetworkError)

            {
                Debug.LogError("Load Err: " + _m_wDownloadingObj.error);
                _onLoadFail();
            }
            else
            {
                _onLoadSuc(_m_wDownloadingObj.downloadHandler.text);
            }

            // Runs after the callbacks. A retry's next dealCoroutine assigns a new request, so
            // this disposes the request just used.
            if (_m_wDownloadingObj != null)
            {
                _m_wDownloadingObj.Dispose();
            }
        }

        protected void _onLoadFail()
        {
            Debug.Log("Init  for: " + _m_sRootURL+" Fail!");
            if (_m_iFailCount > 0)
            {
                _m_iFailCount--;
                ALCoroutineDealerMgr.instance.addCoroutine(this);
            }
            else
            {
                Debug.LogError("Init  for: " + _m_sRootURL + " Fail!");
            }
        }

        protected void _onLoadSuc(string _text)
        {
            // An empty body is logged but neither retried nor passed to the callback.
            if (string.IsNullOrEmpty(_text))
            {
                Debug.LogError("DownLoad  for: " + _m_sRootURL + " Fail!");
                return;
            }
            _m_vActionSuc?.Invoke(_text);
        }
    }
}
