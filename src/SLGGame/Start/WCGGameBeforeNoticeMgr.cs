/*
 * Fetches the pre-game notice JSON from the remote game resource address in a coroutine on the
 * shared mono host. It parses the JSON into a NoticeInfo and hands the result, or null, to
 * NoticeMgr. It then runs the caller's callback and tells the login stage that the notice data is
 * ready.
 */
using System;
using System.Collections;
using GarvaFen;
using UnityEngine;
using UnityEngine.Networking;

namespace SLGGame
{
    /// <summary>
    /// 游戏开始前的公告: 从资源服务器取公告文件, 交给NoticeMgr; 没有公告文件时不显示公告
    /// </summary>
    public class WCGGameBeforeNoticeMgr
    {
        public const string NOTICE_FILE = "notice.json";

        /// <summary>
        /// 请求公告, 返回后调用_retDelegate, 再由登陆关卡判断是否显示
        /// </summary>
        public void reqGameBeforeNotice(Action _retDelegate)
        {
            _AALMonoMain.instance.StartCoroutine(_reqGameBeforeNotice(_retDelegate));
        }

        private IEnumerator _reqGameBeforeNotice(Action _retDelegate)
        {
            NoticeInfo _t_notice = null;
            UnityWebRequest _t_request = UnityWebRequest.Get(WCGSettingFunc.getGameResUpdateURL() + "/" + NOTICE_FILE);
            yield return _t_request.SendWebRequest();

            // A network error or an HTTP error status both leave the notice null, so a missing
            // notice file means no notice; only network errors are logged.
            if (_t_request.isNetworkError)
            {
                Debug.LogErrorFormat("请求公告失败 url:{0} error:{1}", _t_request.url, _t_request.error);
            }
            else if (!_t_request.isHttpError)
            {
                try
                {
                    _t_notice = new NoticeInfo();
                    _t_notice.content = JsonUtility.FromJson<NoticeContent>(_t_request.downloadHandler.text);
                }
                catch (Exception e)
                {
                    // A parse failure also drops the half-built NoticeInfo, so only a fully parsed
                    // notice is passed on.
                    _t_notice = null;
                    Debug.LogErrorFormat("公告格式错误 url:{0} error:{1}", _t_request.url, e.Message);
                }
            }
            // Reached on every outcome, so NoticeMgr always gets a value, null when nothing usable
            // arrived.
            WCGSingleton<NoticeMgr>.instance.setBeforeNotice(_t_notice);

            if (null != _retDelegate)
                _retDelegate();
            // Runs after the callback, whether or not the request succeeded.
            WCGPStageLogin.instance.onReqGameBeforeNoticeData();
        }
    }
}
