/*
 * Queues in-app tracking events and sends them to a configured HTTP endpoint as multipart form
 * posts, at most one new post per frame. Callers enqueue through PostEvent, which drops events
 * until the SDK reports a login. deal runs as a next-frame task, re-registers itself every time,
 * and hands the oldest EventData to its Post. Each form combines per-event fields from makeData
 * with device fields collected once at construction, and the completion callback re-enqueues a
 * failed event while it has attempts left.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;


namespace SLGGame
{
    /// <summary>
    /// Shape of the JSON reply; state 1000 is the only value the callback treats as accepted.
    /// </summary>
    public class PostEventCallbackData
    {
        public PostEventCallbackData()
        {
        }

        public int state { get; set; }

        public string msg { get; set; }
    }

    //应用内埋点
    public class PostEventInApp : WCGSingleton<PostEventInApp>, _IALBaseMonoTask
    {
      

        public class EventData
        {
            /// <summary>
            /// tryCount starts at 2 and drops by one on each completed request, so an event is sent
            /// at most twice: once, plus one retry after a failure.
            /// </summary>
            public EventData(string _uid, int _eventIndex, string _extrainfo = "")
            {
                this.tryCount = 2;
                this.tryCount = 2;
                this.uid = _uid;
                this.eventIndex = _eventIndex;
                this.extrainfo = _extrainfo;
            }

            /// <summary>
            /// With no URL configured, the event is logged and dropped, since deal has already
            /// removed it from the queue.
            /// </summary>
            public void Post()
            {
                string phpADUrl = WCGSingleton<WCGPHPConfigMgr>.instance.getPHPADUrl();
                if (string.IsNullOrEmpty(phpADUrl))
                {
                    Debug.LogError("埋点地址为null!");
                    return;
                }
                List<IMultipartFormSection> dictionary = WCGSingleton<PostEventInApp>.instance.makeData(this.uid, this.eventIndex, this.extrainfo);
                UnityWebRequest unityWebRequest = UnityWebRequest.Post(phpADUrl, dictionary);
                unityWebRequest.disposeDownloadHandlerOnDispose = true;
                UnityWebRequestAsyncOperation unityWebRequestAsyncOperation = unityWebRequest.SendWebRequest();
                // Completion is handled asynchronously in PostEventCallback, and the request is
                // disposed there rather than here.
                unityWebRequestAsyncOperation.completed += this.PostEventCallback;
            }

            private void PostEventCallback(AsyncOperation _asyncOp)
            {
                // Decremented before inspecting the result, so the checks below see only the
                // attempts still remaining.
                this.tryCount--;
                UnityWebRequest webRequest = (_asyncOp as UnityWebRequestAsyncOperation).webRequest;
                if (webRequest.isNetworkError || webRequest.isHttpError)
                {
                    Debug.LogErrorFormat("埋点错误 {0} url:{1}", new object[]
                    {
                        webRequest.error,
                        webRequest.url
                    });
                }
                else
                {
                    PostEventCallbackData postEventCallbackData = JsonMapper.ToObject<PostEventCallbackData>(webRequest.downloadHandler.text);
                    // A reply with any state other than 1000 is retried or logged the same way as
                    // a network or HTTP error.
                    if (postEventCallbackData.state != 1000)
                    {
                        if (this.tryCount > 0)
                        {
                            // Re-enqueueing goes through the EventData overload, which skips the
                            // login check.
                            WCGSingleton<PostEventInApp>.instance.PostEvent(this);
                        }
                        else
                        {
                            Debug.LogErrorFormat("埋点失败 {0}", new object[]
                            {
                                postEventCallbackData.msg
                            });
                        }
                    }
                    webRequest.Dispose();
                    return;
                }
                if (this.tryCount > 0)
                {
                    WCGSingleton<PostEventInApp>.instance.PostEvent(this);
                }
                else
                {
                    Debug.LogErrorFormat("埋点错误(已经重试3次) {0} url:{1}", new object[]
                    {
                        webRequest.error,
                        webRequest.url
                    });
                }
                webRequest.Dispose();
            }

            private string uid;

            private int eventIndex;

            private string extrainfo;

            private int tryCount;
        }

        /// <summary>
        /// Queue consumed in order by deal, one entry per frame.
        /// </summary>
        private List<PostEventInApp.EventData> eventDataList;

        /// <summary>
        /// Built lazily by getClientVersion and then reused.
        /// </summary>
        private string _m_client_verion;

        /// <summary>
        /// Device fields gathered once by InitInfo and appended to every event form.
        /// </summary>
        private List<IMultipartFormSection> _m_common_data;

        /// <summary>
        /// Fills the common fields before scheduling the first deal call, which then keeps
        /// rescheduling itself.
        /// </summary>
        public PostEventInApp()
        {
            this.eventDataList = new List<PostEventInApp.EventData>();
            this._m_common_data = new List<IMultipartFormSection>();
            this.InitInfo();
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }

        private string getClientVersion()
        {
            if (string.IsNullOrEmpty(this._m_client_verion))
            {
                this._m_client_verion = string.Format("{0}.{1}.{2}.{3}", new object[]
                {
                    GarvaFen.ALSOGlobalSetting.Instance.ClientVersionInfo.majorVersion,
                    GarvaFen.ALSOGlobalSetting.Instance.ClientVersionInfo.minorVersion,
                    GarvaFen.ALSOGlobalSetting.Instance.ClientVersionInfo.revisionVersion,
                    GarvaFen.ALSOGlobalSetting.Instance.ClientVersionInfo.buildVersion
                });
            }
            return this._m_client_verion;
        }

        /// <summary>
        /// Appends to the list each time it runs, so calling it again would duplicate every field.
        /// Empty mac, ip and resolution values become the literal "null", while udid and dev are
        /// sent as returned, possibly empty.
        /// </summary>
        private void InitInfo()
        {
            if (this._m_common_data == null)
            {
                this._m_common_data = new List<IMultipartFormSection>();
            }
            string mac = LoginUtils.GetMacAddress();
            if (string.IsNullOrEmpty(mac))
            {
                mac = "null";
            }
            this._m_common_data.Add(new MultipartFormDataSection("mac", mac));
            string ip = LoginUtils.GetIP();
            if (string.IsNullOrEmpty(ip))
            {
                ip = "null";
            }
            this._m_common_data.Add(new MultipartFormDataSection("ip", ip));
            this._m_common_data.Add(new MultipartFormDataSection("udid", LoginUtils.GetUDID()));
            this._m_common_data.Add(new MultipartFormDataSection("os", LoginUtils.GetAndroidVersion()));
            this._m_common_data.Add(new MultipartFormDataSection("dev", LoginUtils.GetDeviceModel()));
            this._m_common_data.Add(new MultipartFormDataSection("runM", SystemInfo.systemMemorySize.ToString()));
            this._m_common_data.Add(new MultipartFormDataSection("loginTag", this.getClientVersion()));
            string screenResolution = SDKUtils.GetSceenResolution();
            if (string.IsNullOrEmpty(screenResolution))
            {
                screenResolution = "null";
            }
            this._m_common_data.Add(new MultipartFormDataSection("devRes", screenResolution));
            this._m_common_data.Add(new MultipartFormDataSection("cpuNum", SystemInfo.processorCount.ToString()));
            this._m_common_data.Add(new MultipartFormDataSection("cpuMaxF", SystemInfo.processorFrequency.ToString()));
        }

        /// <summary>
        /// Builds a fresh list per event: server, user, event id and session fields first, then the
        /// shared device fields. Empty values become the text "null", and opTime carries only the
        /// local short time string, with no date.
        /// </summary>
        public List<IMultipartFormSection> makeData(string _uid, int _eventIndex, string _extraInfo)
        {
            List<IMultipartFormSection> list = new List<IMultipartFormSection>();
            string serverId = WCGSingleton<WCGPHPConfigMgr>.instance.getServerID();
            if (string.IsNullOrEmpty(serverId))
            {
                serverId = "null";
            }
            list.Add(new MultipartFormDataSection("serverID", serverId));
            if (string.IsNullOrEmpty(_uid))
            {
                _uid = "null";
            }
            list.Add(new MultipartFormDataSection("uid", _uid));
            list.Add(new MultipartFormDataSection("eid", _eventIndex.ToString()));
            string afStatus = Singleton<AppsFlyerMgr>.instance.GetAFStatus();
            if (string.IsNullOrEmpty(afStatus))
            {
                afStatus = "null";
            }
            // The "email" field carries the AppsFlyer status string.
            list.Add(new MultipartFormDataSection("email", afStatus));
            if (string.IsNullOrEmpty(_extraInfo))
            {
                _extraInfo = "null";
            }
            list.Add(new MultipartFormDataSection("info", _extraInfo));
            list.Add(new MultipartFormDataSection("langType", ((int)Singleton<SettingMgr>.instance.Language).ToString()));
            list.Add(new MultipartFormDataSection("opTime", DateTime.Now.ToShortTimeString()));
            list.Add(new MultipartFormDataSection("platform", WCGSingleton<WCGPHPConfigMgr>.instance.getPlatformId().ToString()));
            string appsFlyerId = Singleton<AppsFlyerMgr>.instance.GetAppsflyerId();
            if (string.IsNullOrEmpty(appsFlyerId))
            {
                appsFlyerId = "null";
            }
            list.Add(new MultipartFormDataSection("mark2", appsFlyerId));
            list.AddRange(this._m_common_data);
            return list;
        }

        /// <summary>
        /// Events raised before the SDK reports a login are discarded, not deferred.
        /// </summary>
        public void PostEvent(string _uid, int _eventIndex, string _extrainfo = "")
        {
            if (!WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                return;
            }
            PostEventInApp.EventData data = new PostEventInApp.EventData(_uid, _eventIndex, _extrainfo);
            this.PostEvent(data);
        }

        public void PostEvent(PostEventInApp.EventData _data)
        {
            if (_data == null)
            {
                return;
            }
            this.eventDataList.Add(_data);
        }

        /// <summary>
        /// Processes at most one queued event per call, and a null entry is still removed.
        /// Re-adding itself as a next-frame task keeps this running every frame.
        /// </summary>
        public void deal()
        {
            if (this.eventDataList.Count > 0)
            {
                PostEventInApp.EventData eventData = this.eventDataList[0];
                if (eventData != null)
                {
                    eventData.Post();
                }
                this.eventDataList.RemoveAt(0);
            }
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
