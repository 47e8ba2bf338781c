/*
 * Asks the PHP login service about a guest uid's bindings: ReqIsGuestBind posts the uid as a form
 * field to the configured user-sign URL plus a fixed path. Completed is attached to the request's
 * completion and either reports a transport error through onFail or hands the raw response text to
 * onSuc.
 */
using LitJson;
using SLGGame;
using UnityEngine;
using UnityEngine.Networking;

public class ReqIsBindTest
{
    /// <summary>
    /// Only one callback is held, so if a second request starts before the first finishes, both
    /// completions report to the newer callback.
    /// </summary>
    _IWCGSDKCallbackDealer _m_callback;

    // 是否各平台引用游客账号的绑定关系
    public void ReqIsGuestBind(_IWCGSDKCallbackDealer _callback, string _uId)
    {
        _m_callback = _callback;
        // 生成请求参数
        string _reqUrl = "/Source/index/type/702";

        var strUrl = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, _reqUrl);
        Debug.Log(strUrl);
        WWWForm form = new WWWForm();
        form.AddField("uid", _uId);
        UnityWebRequest tmpWWW = UnityWebRequest.Post(strUrl, form);
        tmpWWW.redirectLimit = 3;
        // 向PHP发送请求
        tmpWWW.downloadHandler = new DownloadHandlerBuffer();
        UnityWebRequestAsyncOperation op = tmpWWW.SendWebRequest();
        op.completed += new System.Action<AsyncOperation>(Completed);
    }

    private void Completed(AsyncOperation _asyncOp)
    {
        UnityWebRequestAsyncOperation _www = _asyncOp as UnityWebRequestAsyncOperation;
        UnityWebRequest request = _www.webRequest;
        if (request == null)
        {
            return;
        }
        
        if (_m_callback == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(request.error))
        {
            Debug.LogError(request.error);
            _m_callback.onFail((int)EWCGPHPLoginResultType.requestError, request.error);
        }
        else
        {
            string _res = request.downloadHandler.text;
            Debug.Log(_res);
            _m_callback.onSuc(_res);
        }
    }
}
