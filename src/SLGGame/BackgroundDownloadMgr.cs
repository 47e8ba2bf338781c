/*
 * Downloads missing asset bundles in the background and records them in the local patch. Callers
 * run Init once, pass each bundle's version info to AddPath, then call StartDownload. AddPath
 * skips files already under persistentDataPath/wcg_game and orders the queue by a fixed priority
 * list. A coroutine starts BackgroundDownload jobs with at most two in flight. DownloadCallback
 * moves each finished path from the in-flight list to the completed list, counts successes and
 * collects failures. When every queued path is completed, failures are queued and retried; with no
 * failures the completion notifications fire.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Unity.Networking;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class BackgroundDownloadMgr :SingletonMonoBehaviour<BackgroundDownloadMgr>
    {
        /// <summary>
        /// Server root that queued paths are appended to; chosen in Init and rotated by the retry
        /// step in DownloadFile.
        /// </summary>
        private string mBaseURL = string.Empty;
        /// <summary>
        /// Fraction of the total that downloaded successfully, from 0 to 1; set by
        /// DownloadCallback, and set to 1 by StartDownload when nothing is queued.
        /// </summary>
        private float mProgress;
        public float Progress
        {
            get { return mProgress; }
        }

        //后台下载的数量
        private List<string> abList = new List<string>();
        //下载失败的资源路径
        private List<string> failList = new List<string>();
        //下载完成资源
        private List<string> DownCompleteList = new List<string>();
        //后台下载的数量
        private List<string> DownloadingList = new List<string>();

        /// <summary>
        /// Queue length after the last AddPath; it is not changed by retry passes, so Progress and
        /// Done compare successes against the original total.
        /// </summary>
        private int mTotlaDownloadCount;

        /// <summary>
        /// Successful downloads; zeroed by every AddPath and accumulated across retry passes.
        /// </summary>
        private int mSucDoneCount;

        public int BackgroundDownloadCount { get { return mTotlaDownloadCount; } }

        //资源信息容器
        private Dictionary<string, ALAssetBundleVersionInfo> mVersionInfoDic = new Dictionary<string, ALAssetBundleVersionInfo>();

        //优先下载资源表
        private List<string> priorityList = new List<string>();

        /// <summary>
        /// Guards Init so the priority list and server root are set up only once.
        /// </summary>
        private bool mInit;

        //开始时间
        private float mBeginTime;
        /// <summary>
        /// Real-time seconds from the last StartDownload to completion.
        /// </summary>
        private float mElapsed;
        public float Elapsed
        {
            get { return mElapsed; }
        }

        private int mainThreadId;
        bool mCancelBackgroundDownload;

        bool mDone;
        public bool Done
        {
            get
            {
                // When background download is switched off in the global settings, Done reports
                // true whatever the state.
                if (!ALSOGlobalSetting.Instance.isBackgroundDownload)
                    return true;
                if (mDone)
                {
                    // A mismatch is only logged; Done still returns the flag.
                    if (mTotlaDownloadCount != mSucDoneCount)
                    {
                        Debug.LogErrorFormat("下载完成，但是合计下载个数{0} 和成功下载个数{1}不符",mTotlaDownloadCount,mSucDoneCount);
                    }
                }
                return mDone;
            }
        }

        /// <summary>
        /// Index into the SDK-configured server list; each failed pass advances it modulo the list
        /// size, e.g. with three servers 0, 1, 2, 0.
        /// </summary>
        private int GameResUrlIndex = 0;
        //下载器列表（不同线程的下载器）
        private List<BackgroundDownload> downloadList = new List<BackgroundDownload>();

        /// <summary>
        /// Returns at once after the first call. It disposes any started download jobs and empties
        /// the queue and tracking lists, but leaves mVersionInfoDic untouched.
        /// </summary>
        public void Init()
        {
            if (mInit)
                return;

            if (ALSOGlobalSetting.Instance.isUseSDKLogin)
            {
                GameResUrlIndex = 0;
                mBaseURL = WCGSingleton<WCGPHPConfigMgr>.instance.GetGameResUrl(GameResUrlIndex);
            }
            else
                mBaseURL = WCGSettingFunc.getGameResUpdateURL();

            // The order here is the download order: AddPath inserts a listed path at its index in
            // this list instead of appending it (at the end while the queue is shorter than that).
            priorityList.Add("external/actorui/actorui_2011.unity3d");
            priorityList.Add("external/actorui/actorui_2041.unity3d");
            priorityList.Add("external/audio/audio_40000.unity3d");
            priorityList.Add("external/scenes/asset_2_1.unity3d");
            priorityList.Add("external/scenes/asset_2_2.unity3d");
            priorityList.Add("external/scenes/asset_2_3.unity3d");
            priorityList.Add("external/scenes/asset_2_4.unity3d");
            priorityList.Add("external/scenes/asset_2_5.unity3d");
            priorityList.Add("external/scenes/asset_2_6.unity3d");
            priorityList.Add("external/actorui/actorui_11084.unity3d");
            priorityList.Add("external/sprites/spt_21000.unity3d");
            priorityList.Add("external/audio/audio_10000.unity3d");

            // 释放下载资源
            for (int i = 0; i < downloadList.Count; i++)
            {
                downloadList[i].Dispose();
            }
            downloadList.Clear();
            failList.Clear();
            DownCompleteList.Clear();
            DownloadingList.Clear();
            abList.Clear();

            mainThreadId = Thread.CurrentThread.ManagedThreadId;
            mInit = true;
        }



        //添加资源信息
        public void AddPath(ALAssetBundleVersionInfo _versionInfo)
        {
            string assetpath;
            assetpath = _versionInfo.assetPath;
            string localPath = Path.Combine(Application.persistentDataPath, "wcg_game/" + assetpath);

            // A bundle already on disk is neither queued nor counted in the total.
            if (File.Exists(localPath))
            {
                //不需要下载
                return;
            }

            if (!abList.Contains(assetpath))
            {
                // Example: audio_40000 is at priority index 2; with one path queued it goes to
                // position 1 (the end), and with five queued it goes to position 2, ahead of later
                // ones. Later priority inserts can push it back.
                int _index = priorityList.IndexOf(assetpath);
                if (_index != -1)
                {
                    abList.Insert(Math.Min(_index, abList.Count), assetpath);
                }
                else
                {
                    abList.Add(assetpath);
                }
            }
            // Only the first version info seen for a path is kept; DownloadCallback looks it up by
            // the same path.
            if (!mVersionInfoDic.ContainsKey(assetpath))
            {
                mVersionInfoDic.Add(assetpath, _versionInfo);
            }
            // Each call rewrites the total and zeroes the success count, so every AddPath should
            // come before StartDownload.
            mTotlaDownloadCount = abList.Count;
            mSucDoneCount = 0;
        }

        //开始下载
        public void StartDownload()
        {
            mBeginTime = Time.realtimeSinceStartup;
            // Without a server root nothing starts and mDone keeps its previous value.
            if (string.IsNullOrEmpty(mBaseURL))
            {
                Debug.LogErrorFormat("后台第 {0} 个下载配置地址错误: 没有配置下载地址!", GameResUrlIndex);
                return;
            }
            mDone = false;
            if (abList.Count > 0)
            {
                // Stops any earlier DownloadFile pass so only one loop drives the queue.
                this.StopAllCoroutines();
                this.StartCoroutine(DownloadFile());
            }
            else
            {
                // Nothing queued: completes at once with full progress.
                mDone = true;
                mProgress = 1.0f;

                BackgroundDownloadCompleted();
            }
        }

        /// <summary>
        /// One pass over the queue. It clears the tracking lists, so a retry pass starts with an
        /// empty failure list. It then walks abList in order, starts the next job only while fewer
        /// than two are in flight, and waits 0.1 s of real time after each start. Paths that
        /// appeared on disk meanwhile count as completed without a job.
        /// </summary>
        IEnumerator DownloadFile()
        {
            Debug.LogFormat("后台下载开始 文件个数:{0}", abList.Count);
            mCancelBackgroundDownload = false;
            downloadList.Clear();
            failList.Clear();
            DownCompleteList.Clear();
            DownloadingList.Clear();
            int index = 0;
            //总数量判断还完成个数判断
            while (index < abList.Count)
            {
                while (true)
                {
                    //线程数量判断
                    if (DownloadingList.Count < 2)
                    {
                        String name = abList[index];
                        string url = Path.Combine(mBaseURL, name);
                        string destPath = Path.Combine(Application.persistentDataPath, "wcg_game/" + name);
                        if (File.Exists(destPath))
                        {
                            //不需要下载
                            index++;
                            DownCompleteList.Add(name);
                            break;
                        }
                        //下载配置
                        BackgroundDownloadConfig config = default(BackgroundDownloadConfig);
                        config.url = new Uri(url);
                        config.oriPath = name;
                        config.filePath = "_temp/" + name; //配置片段文件存储目录
                        // The destination uses the same wcg_game prefix as the existence checks
                        // here and in AddPath.
                        config.destPath = "wcg_game/" + name; //需要和程序设定吻合覆盖原有包

                        //开启独立线程下载
                        BackgroundDownload download = BackgroundDownload.Start(config);
                        downloadList.Add(download);
                        // DownloadingList is locked both here and in DownloadCallback, the two
                        // places that change it.
                        lock (DownloadingList)
                        {
                            this.DownloadingList.Add(name);
                        }
                        index++;
                        yield return new WaitForSecondsRealtime(0.1f);

                        break;
                    }
                    else
                    {
                        yield return null;
                    }
                }
            }
            // With a zero total nothing is waited for.
            if (mTotlaDownloadCount == 0)
            {
                BackgroundDownloadCompleted();
            }
            else
            {
                //总数量判断还完成个数判断
                while (DownCompleteList.Count != abList.Count)
                {
                    yield return null;
                }
                // Reached once the completed count equals the queue length, which needs
                // DownloadCallback to run once for every started job; failed paths, minus empty
                // entries, become the new queue.
                if (failList.Count > 0)
                {
                    abList.Clear();
                    for (int i=0; i<failList.Count; ++i)
                    {
                        if(string.IsNullOrEmpty(failList[i]))
                        {
                            continue;
                        }
                        abList.Add(failList[i]);
                    }
                    // With SDK login and at least one configured server the retry moves to the
                    // next server; otherwise it retries the same root.
                    if (ALSOGlobalSetting.Instance.isUseSDKLogin && WCGSingleton<WCGPHPConfigMgr>.instance.GameResUrlCount > 0)
                    {
                        //失败重下载
                        GameResUrlIndex = (GameResUrlIndex + 1) % WCGSingleton<WCGPHPConfigMgr>.instance.GameResUrlCount;
                        mBaseURL = WCGSingleton<WCGPHPConfigMgr>.instance.GetGameResUrl(GameResUrlIndex);
                        // An empty server entry is logged and the pass is still restarted.
                        if (string.IsNullOrEmpty(mBaseURL))
                        {
                            Debug.LogErrorFormat("后台第 {0} 个下载配置地址错误: 没有配置下载地址!", GameResUrlIndex);
                            this.StartCoroutine(DownloadFile());
                            yield break;
                        }
                    }
                    // A new pass starts and this one ends; passes repeat until one has no
                    // failures.
                    this.StartCoroutine(DownloadFile());
                    yield break;
                }
                //后台下载完成
                BackgroundDownloadCompleted();
            }
        }

        //后台下载完成
        void BackgroundDownloadCompleted()
        {
            // Elapsed time spans all retry passes since the last StartDownload. The method clears
            // the queue and failure list and refreshes the main city's external content. It then
            // broadcasts UpdateBackgroundDownloadComplete and hides the download window.
            mDone = true;
            mElapsed = (Time.realtimeSinceStartup - mBeginTime);

            Debug.LogFormat("后台下载完成, 耗时:{0} 下载个数:{1} 失败个数:{2}", mElapsed.ToString("F2"), mTotlaDownloadCount, failList.Count);
            abList.Clear();
            failList.Clear();
            Singleton<CityMapModel>.instance.ShowMainCityExternal(null);
            SlgMsgSend.SendMsg(SlgMsgType.UpdateBackgroundDownloadComplete, null);
            SLGBasicUIWnd<GUIWndExternalDownload, GUIMonoExternalDownload>.instance.hideWnd();
        }

        //取消下载
        public void CancelDownload()
        {
            // Disposes every started job and empties the queue; the in-flight, completed and
            // failure lists keep their contents.
            mCancelBackgroundDownload = true;
            for (int i = 0; i < downloadList.Count; i++)
            {
                downloadList[i].Dispose();
            }
            downloadList.Clear();
            abList.Clear();
        }

        /// <summary>
        /// Completion report for one job. _filePath must be the queued asset path, because it is
        /// removed from DownloadingList and looked up in mVersionInfoDic. Every report, success or
        /// failure, counts toward the completion check in DownloadFile.
        /// </summary>
        public void DownloadCallback(bool suc, string _filePath, string _destPath)
        {
            lock (DownloadingList)
            {
                DownloadingList.Remove(_filePath);
            }
            DownCompleteList.Add(_filePath);
            if (suc)
            {
                mSucDoneCount++;
                //添加下载的部分至资源补丁

                ALLocalPatchInfo _tempPatchInfo = SLGGameResModule.instance._patchInfo;
                if (_tempPatchInfo != null)
                {
                    if (mVersionInfoDic.ContainsKey(_filePath))
                    {
                        ALAssetBundleVersionInfo _versionInfo = mVersionInfoDic[_filePath];
                        // A successful file's version info is added to the local patch info.
                        _tempPatchInfo.addPatchFileInfo(_versionInfo);
                    }
                    else
                    {
                        Debug.LogErrorFormat("{0} 没有对应的版本信息！", _filePath);
                    }
                }
                else
                {
                    Debug.LogError("资源补丁对象ALLocalPatchInfo = null");
                }
            }
            else
            {
                failList.Add(_filePath);
            }
            if (mTotlaDownloadCount != 0)
            {
                // Example: 3 successes out of 12 queued gives 0.25; the zero check above avoids
                // dividing by zero.
                mProgress = mSucDoneCount / (mTotlaDownloadCount * 1.0f);
            }
        }
    }
}
