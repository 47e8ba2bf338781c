/*
 * Runs startup initialisation as a frame-by-frame queue of jobs. Init fills a to-do list with six
 * jobs, saves the target frame rate and raises it to 1000, and schedules deal for the next frame
 * through ALMonoTaskMgr. Each deal call starts one job, polls the running jobs through Done
 * (calling Deal on those that also implement IJob), and reschedules itself until both lists are
 * empty. Then the frame rate is restored, local resource loading is reported over and the device
 * adaptation flag is set.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;
using System.Linq;
using GarvaFen;
using UnityEngine.Profiling;
using SLGGame.RefData;

namespace SLGGame
{
    public class GameInitJobMgr:Singleton<GameInitJobMgr>,_IALBaseMonoTask
    {
        /// <summary>
        /// m_GameInitList holds the full job set, m_TodoList the jobs not yet started, and
        /// m_DoingList the jobs whose Init returned, newest at index 0.
        /// </summary>
        private readonly List<IGameInitJob> m_GameInitList;
        private readonly List<IGameInitJob> m_TodoList;
        private readonly List<IGameInitJob> m_DoingList;
        private bool _m_init;
        private bool _m_Done;
        private float _m_GameInitStartTime;
        private int _m_targetFrameRate_backup;
        public GameInitJobMgr()
        {
            m_GameInitList = new List<IGameInitJob>();
            m_TodoList = new List<IGameInitJob>();
            m_DoingList = new List<IGameInitJob>();
            _m_targetFrameRate_backup = 30;
        }

        public float ElapsedTime { get { return Time.realtimeSinceStartup - _m_GameInitStartTime; } }

        public void Init()
        {
            if (_m_init)
                return;

            _m_targetFrameRate_backup = Application.targetFrameRate;
            
            // A higher cap lets the queue advance more frames per second; Done puts the saved
            // value back once every job has finished.
            Application.targetFrameRate = 1000;
            _m_GameInitStartTime = Time.realtimeSinceStartup;

            m_GameInitList.Clear();
            this.m_DoingList.Clear();
            this.m_TodoList.Clear();

            // Jobs start in this order, one per deal call, so six jobs need at least six frames
            // before the last one starts.
            m_GameInitList.Add(new ShaderWarm());
            m_GameInitList.Add(new AIDataInitJob());
            m_GameInitList.Add(new GameCommonInfoInitJob());
            m_GameInitList.Add(new LuaInitJob());
            m_GameInitList.Add(new RefDataInitJob());
            m_GameInitList.Add(new GameLanguageInitJob());

            this.m_TodoList.AddRange(m_GameInitList);
            ALMonoTaskMgr.instance.addNextFrameTask(this);

            _m_init = true;

            // 是否完成
            if(m_TodoList.Count > 0)
            {
                _m_Done = false;
            }
            else
            {
                _m_Done = true;
            }

        }

        public void deal()
        {
            if (this.m_TodoList.Count > 0)
            {
                // Only the oldest unstarted job is started; the rest wait for later frames even if
                // this one finishes at once.
                var job = this.m_TodoList.First();
                bool initFailed = false;
                if (job != null)
                {
                    try
                    {
                        // A job whose Init throws is logged and dropped. Any other job moves to the
                        // running list, where only its own Done decides when it finishes.
                        job.Init();
                    }
                    catch (Exception e)
                    {
                        Debug.LogFormat("初始化游戏数据{0}出错 error:{1}", job.GetType().Name, e.Message);
                        initFailed = true;
                    }
                    
                }

                this.m_TodoList.RemoveAt(0);
                if (!initFailed)
                    this.m_DoingList.Insert(0, job);
            }

            // 尝试执行
            if (!Done())
            {
               ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
            else
            {
                Debug.LogFormat("游戏资源初始化完成，耗时:{0}", this.ElapsedTime);
                WCGGSClientListener.onLocalResLoadOver();
                Debug.Log("该手机的设备型号为:"+LoginUtils.GetDeviceModel());
                // Compares the device model with each adaptation list entry; the first match sets
                // IsNeedAdaptation and ends the search, and no match leaves the flag unchanged.
                for(int i=0;i<GeneralTable.Instance.AdaptationListLength;++i)
                {
                    if(GeneralTable.Instance.AdaptationList(i)==LoginUtils.GetDeviceModel())
                    {
                        Singleton<WCGGame>.instance.IsNeedAdaptation = true;
                        break;
                    }

                }
            }
        }

        bool Done()
        {
            // This is true only when both lists were already empty on entry, and the loop below
            // can only keep it false. A pass that removes the last running job therefore still
            // returns false, and completion is seen on the next deal call.
            bool result = (this.m_TodoList.Count == 0 && this.m_DoingList.Count == 0);
            if (!result)
            {
                // Walking backwards lets RemoveAt(i) drop finished or failing jobs without
                // skipping the element after them.
                for (int i = this.m_DoingList.Count - 1; i >= 0; --i)
                {
                    var j = this.m_DoingList[i];

                    if (j == null)
                        continue;

                    if (!j.Done)
                    {
                        // Jobs that do not implement IJob get no per-frame work here; they finish
                        // only through their own callbacks and are polled every frame until then.
                        var t = j as IJob;
                        if (t != null)
                        {
                            try
                            {
                                t.Deal();
                            }
                            catch (Exception e)
                            {
                                Debug.LogErrorFormat("执行{0}初始化任务出错, err:{1}", j.GetType().Name, e.Message);
                                this.m_DoingList.RemoveAt(i);
                                continue;
                            }
                        }

                        // A job that was not done before its Deal keeps the result false for this
                        // frame even if Deal finished it; it is removed on the next pass.
                        result = false;
                    }
                    else
                    {
                        this.m_DoingList.RemoveAt(i);
                    }
                }
            }

            if(result)
            {
                Application.targetFrameRate = _m_targetFrameRate_backup;
                _m_Done = true;
            }

            return result;
        }

        public bool IsDone
        {
            get { return _m_Done;}
        }
    }

    /// <summary>
    /// 初始化ai文件
    /// </summary>
    public class AIDataInitJob : IGameInitJob,IJob
    {
        private ALAssetBundleObj _m_assetbundleObj;
        private AssetBundleRequest _m_abRequest;

        /// <summary>
        /// A failed load marks the job done with nothing loaded. On success the bundle is kept so
        /// that Deal can release it later, and an asynchronous load of all its text assets begins.
        /// </summary>
        private void assetbundleLoaded(bool _isSuc, ALAssetBundleObj _assetbundleObj)
        {
            if(!_isSuc || _assetbundleObj==null)
            {
                Debug.LogFormat("加载ai数据出错，无法正确加载refdata/ai.unity3d");
                Done = true;
            }
            else
            {
                _m_assetbundleObj = _assetbundleObj;
                _m_abRequest = _m_assetbundleObj.assetBundle.LoadAllAssetsAsync<TextAsset>();
            }
        }

        public void Init()
        {
            SLGGameResModule.instance.loadAssetBundle("internal/refdata/ai.unity3d", assetbundleLoaded);
        }

        public bool Done { get; private set; }


        public void Deal()
        {
            // This stays null while the bundle is still loading. After a failed load Done is
            // already true, so the manager removes the job without calling Deal.
            if(_m_abRequest==null)
            {
                return;
            }

            if(!_m_abRequest.isDone)
            {
                return;
            }

            UnityEngine.Object[] objs=_m_abRequest.allAssets;
            
            if (objs != null)
            {
                foreach (var obj in objs)
                {
                    TextAsset tmpAsset = obj as TextAsset;
                    if (tmpAsset != null)
                    {
                        Singleton<WCGGame>.instance.AddAI(tmpAsset.name, tmpAsset.text);
                    }
                }
            }
            if(_m_assetbundleObj!=null)
            {
                _m_assetbundleObj.discard();
            }
            Done = true;

        }
    }

    public class GameCommonInfoInitJob : IGameInitJob,IJob
    {
        private int loadCommonAssetIndex = 0;
        private int loadedCount = 0;

        private bool _m_assetbundleLoad = false;

        private void gameCommonInfoLoaded()
        {
            _m_assetbundleLoad = true;
        }

        private void commonAssetBundleLoad(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if(!_isSuc)
            {
                Debug.LogErrorFormat(string.Empty);
            }
        }

        public void Init()
        {
            SLGGameCommonInfo.instance.init(gameCommonInfoLoaded);
        }

        public bool Done
        {
            get
            {
                try
                {
                    // Example: with three paths, Deal starts one load per frame and this turns
                    // true only after the third callback, in whatever order the callbacks return.
                    // With an empty list it is true as soon as the common info callback runs.
                    return _m_assetbundleLoad && (loadedCount >= SLGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count);
                }
                catch
                {
                    // Any exception while reading the path list counts as finished, so a missing
                    // list cannot hold up the queue.
                    return true;
                }
            }
        }

        public void Deal()
        {
            if (!_m_assetbundleLoad)
                return;
            if (loadCommonAssetIndex >= SLGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count)
                return;

            string assetPath = SLGGameCommonInfo.instance.obj.commonAssetBundlePathList[loadCommonAssetIndex];
            // The index advances before the load returns, so later calls start the next path
            // without waiting for earlier ones.
            ++loadCommonAssetIndex;
            SLGGameResModule.instance.loadAssetBundle(
                assetPath,
                delegate(bool _isSuc,ALAssetBundleObj _assetObj)
                {
                    if(!_isSuc)
                    {
                        Debug.LogErrorFormat("通用资源 {0} 加载失败", assetPath);
                    }
                    // The count also rises on failure, so a broken bundle is logged but does not
                    // keep the job open.
                    ++loadedCount;
                });
        }
    }

    /// <summary>
    /// 预热shader
    /// </summary>
    public class ShaderWarm : IGameInitJob
    {
        /// <summary>
        /// Set only from the load callback; the manager never calls Deal on this job because it
        /// does not implement IJob.
        /// </summary>
        public bool Done { get; private set; }

        void shaderVariantCollectionLoaded(UnityEngine.Object _obj)
        {
            var sc=_obj as ShaderVariantCollection;
            if(sc!=null && (!sc.isWarmedUp))
            {
                sc.WarmUp();
            }
            Done = true;
        }

        void assetbundleLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if(!_isSuc || _assetObj==null)
            {
                Debug.LogFormat("预热shader出错，无法正确加载common/shader assetbundle");
                Done = true;
                return;
            }

            ShaderVariantCollection sc = _assetObj.load("Dmyx2ShaderVariants") as ShaderVariantCollection;
            if (sc != null && (!sc.isWarmedUp))
            {
                sc.WarmUp();
            }

            _assetObj.staticAssetBundle();

            Done = true;
        }

        public void Init()
        {
            SLGGameResModule.instance.loadAsset("internal/common/shader.unity3d", "Dmyx2ShaderVariants", assetbundleLoaded);
        }
    }

    public class LuaInitJob : IGameInitJob
    {
        public bool Done { get; private set; }


        public void Init()
        {
            LuaMainMono.Instance.LuaInit(delegate
                {
                    Done = true;
                });
        }
    }

    public class RefDataInitJob : IGameInitJob
    {
        public bool Done
        {
            get
            {
                // Reads the module's shared flag rather than state held by this job, so it is true
                // at once if the reference data was already initialised.
                return CLRefDataModule.Inited;
            }
        }

        /// <summary>
        /// Loads the table files and lets every registered table read them; the job is done once
        /// CLRefDataModule.Inited.
        /// </summary>
        public void Init()
        {
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        }
    }

    public class GameLanguageInitJob : IGameInitJob
    {
        public bool Done { get; private set; }

        public void Init()
        {
            SLGLanguageSqlite.instance.initDB(delegate
                 {
                     this.Done = true;
                 });
        }
    }
}
