/*
 * Provides an on-screen IMGUI panel that measures how costly the particle effects in the Sfx table
 * are and exports the results as CSV. AnalyzeAllFx starts a run over either one effect chosen by
 * ID or the whole table. In table mode, SingleStepAnalyze chains the entries one after another,
 * and SingleAnalyze resolves each entry and starts the AnalyzeSingleFx coroutine. That coroutine
 * loads the effect through GetSfx, spawns mCopyCount copies and samples frame times and particle
 * counts for mTestDuration seconds. It then adds up newly seen texture memory through
 * GetTextureMemAndCount and GetTextureMemory, destroys the copies and signals completion. Each
 * measured effect appends one EffectPerformaceReport to mReports, which the export button writes
 * out through WriteFile and the clear button empties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// mTempReport and mFxCopys are shared between coroutine steps. SingleStepAnalyze starts the
    /// next effect only from the previous one's completion callback, so measurements in a table run
    /// never overlap.
    /// </summary>
    public class EffectPerformaceReportMono : MonoBehaviour
    {
        private string EffectExportPath;
        /// <summary>
        /// Report being filled by the running AnalyzeSingleFx. It is added to mReports before
        /// anything is measured, so an effect that fails to load still leaves an entry.
        /// </summary>
        private EffectPerformaceReport mTempReport;
        private List<EffectPerformaceReport> mReports;
        /// <summary>
        /// Number of instances spawned per effect, set in Start. It is also the divisor that turns
        /// whole-frame timings into per-copy figures.
        /// </summary>
        private int mCopyCount;
        /// <summary>
        /// Instances created for the current effect. AnalyzeSingleFx destroys all of them and
        /// clears the list before it signals completion.
        /// </summary>
        private List<GameObject> mFxCopys;
        /// <summary>
        /// Length of the sampling loop in seconds, measured against the running sum of
        /// Time.deltaTime.
        /// </summary>
        private float mTestDuration;
        /// <summary>
        /// How many of the slowest sampled frames are averaged into topNFramesAvgRenderTime.
        /// </summary>
        private int mTopNFrame;
        /// <summary>
        /// Texture names to leave out of an effect's texture totals. AnalyzeSingleFx counts only
        /// names that are missing from this dictionary.
        /// </summary>
        private Dictionary<string, TexInfo> mInitTexNames;
        
        private IDebug debug;
        /// <summary>
        /// Tracks completion of a whole run. AnalyzeAllFx resets it and sets its total, and each
        /// finished or skipped effect adds one done step.
        /// </summary>
        private ALStepCounter stepCounter;
        private Dictionary<int, string> sfxPathList;   // assetbundle路径索引表
        private bool hasLoadAsset;

        /// <summary>
        /// True while a run is in progress. The two test buttons react only while it is false.
        /// </summary>
        private bool testing;
        /// <summary>
        /// Text of the ID field. OnGUI refills it from the PlayerPrefs key SLGEffectId whenever it
        /// is empty.
        /// </summary>
        private string effectId = string.Empty;
        
        /// <summary>
        /// Toggled by the first button. It decides whether the debug view is drawn beside the
        /// buttons.
        /// </summary>
        private bool showDebug = true;
        /// <summary>
        /// Creates the collections here, so they exist before any frame runs. The numeric settings
        /// and the export path are assigned later, in Start.
        /// </summary>
        public EffectPerformaceReportMono()
        {
            mReports = new List<EffectPerformaceReport>();
            mFxCopys = new List<GameObject>();
            mInitTexNames = new Dictionary<string, TexInfo>();
            
            stepCounter = new ALStepCounter();
            sfxPathList = new Dictionary<int, string>();
        }

        void Start()
        {
            mCopyCount = 30;
            mTestDuration = 5.0f;
            mTopNFrame = 30;
            // Reports go under the app's persistent data folder, in an effectPerformaceReport
            // subfolder that the export button creates if it is missing.
            EffectExportPath = Application.persistentDataPath + "/effectPerformaceReport";

            // The debug view supplies the caption of the toggle button and is drawn from OnGUI
            // when showDebug is true.
            debug = new LogRenderer();
        }

        // Update is called once per frame
        void Update()
        {
  
        }
        
        /// <summary>
        /// Runs on every GUI event. It lays out a left column of buttons and the ID field, and
        /// draws the debug view to the right when it is enabled.
        /// </summary>
        void OnGUI()
        {
            GUILayout.BeginHorizontal();
            {
                GUILayout.BeginVertical();
                {
                    if (GUILayout.Button(debug.debugName, GUILayout.Width(150),GUILayout.Height(50)))
                    {
                        showDebug = !showDebug;

                    }
                    
                    // The button is evaluated before the testing check, so a click during a run is
                    // accepted by IMGUI but has no effect.
                    if (GUILayout.Button("特效性能测试", GUILayout.Width(150),GUILayout.Height(50))
                        &&!testing)
                    {
                        testing = true;
                        OnClick();
                    }
                    GUILayout.BeginHorizontal();
                    {
                        GUILayout.Label(" 特效ID: ", GUILayout.Width(60), GUILayout.Height(30));
                        // The stored ID is restored only when the field is empty, so if the user
                        // clears the text, a saved ID reappears on the next GUI pass.
                        if (string.IsNullOrEmpty(effectId) && PlayerPrefs.HasKey("SLGEffectId"))
                        {
                            effectId = PlayerPrefs.GetString("SLGEffectId");
                        }
                        effectId = GUILayout.TextField(effectId, GUILayout.Width(70), GUILayout.Height(30));
                        
                        if (GUILayout.Button("测试", GUILayout.Width(40),GUILayout.Height(30))
                            &&!testing)
                        {
                            testing = true;
                            
                            // Passes true to request the single-ID mode instead of a full table
                            // run.
                            OnClick(true);
                        }
                    } GUILayout.EndHorizontal();
                    
                    if (GUILayout.Button("导出", GUILayout.Width(150),GUILayout.Height(50)))
                    {
                        if (mReports.Count == 0)
                        {
                            Debug.LogError("请先进行测试！");
                        }
                        else
                        {
                            
                            // The file name carries the report count and a yyyyMMdd_HHmmss
                            // timestamp, e.g. effect_12_<timestamp>.csv for twelve stored reports.
                            // Exports from different seconds therefore get distinct names.
                            string path = StringUtil.StringBuild(EffectExportPath, "/effect_", mReports.Count,
                                "_", DateTime.Now.ToString("yyyyMMdd_HHmmss"), ".csv");
                            
                            // The folder has to exist before WriteFile, because StreamWriter does
                            // not create missing directories.
                            if (!Directory.Exists(EffectExportPath))
                            {
                                Debug.LogError(StringUtil.StringBuild("生成文件夹 ： ", EffectExportPath));
                                
                                Directory.CreateDirectory(EffectExportPath);
                            }
                            
                            WriteFile(path);
                        }
                        
                    }

                    if (GUILayout.Button("清除数据", GUILayout.Width(150), GUILayout.Height(50)))
                    {
                        // Only the stored reports are removed; the export path, the settings and
                        // the testing flag stay as they are.
                        mReports.Clear();
                    }
                    GUILayout.EndVertical();
                }
                
                if (showDebug)
                {
                    debug.OnGUI();
                }
                GUILayout.EndHorizontal();
            }

        }

        public void OnClick(bool _single = false)
        {
        }

        /// <summary>
        /// Resets the step counter and sets its expected total to 1 in single mode, or to the table
        /// size otherwise. It registers the all-done callback that clears testing. Each effect's
        /// completion calls addDoneStepCount, so the counter advances once per effect, whether that
        /// effect was measured or skipped.
        /// </summary>
        private void AnalyzeAllFx(bool _single)
        {
            stepCounter.resetAll();
            stepCounter.chgTotalStepCount(_single ? 1 : RefData.SfxTable.Count);

            stepCounter.regAllDoneDelegate(() =>
            {

                testing = false;
                Debug.LogError("--End");

            });
            
            Debug.LogError("--Begin");

            if (_single)
            {
                int id = 0;
                // Text that is not a number leaves id at 0, and the lookup then uses table key 0.
                Int32.TryParse(effectId, out id);
                SingleAnalyze(true, id,
                    stepCounter.addDoneStepCount
                );
            }
            else
            {
                // Table mode starts at position 0. SingleStepAnalyze starts every later position
                // itself.
                SingleStepAnalyze(0, stepCounter.addDoneStepCount
                    
                );
            }
            

        }
        

        /// <summary>
        /// Analyzes the effect at position _index. On completion it invokes _action and recurses to
        /// _index + 1 until the end of the table. Example: with 3 entries, indices 0, 1 and 2 run
        /// in turn and _action fires three times. A fresh one-step counter per index is what turns
        /// each effect's single completion into the trigger for the next.
        /// </summary>
        private void SingleStepAnalyze(int _index, Action _action)
        {
            ALStepCounter stepCounter = new ALStepCounter();
            
            stepCounter.chgTotalStepCount(1);

            stepCounter.regAllDoneDelegate(() =>
            {

                _action?.Invoke();

                // Chaining from inside the callback keeps effects strictly sequential, which
                // matters because mTempReport and mFxCopys are shared.
                if (_index + 1 < RefData.SfxTable.Count)
                {
                    SingleStepAnalyze(_index + 1, _action);
                }

            });
            
            SingleAnalyze(false, _index, stepCounter.addDoneStepCount);
        }

        /// <summary>
        /// Finds an Sfx entry either by table key (_isID true) or by position, and starts
        /// AnalyzeSingleFx for it. When the key or position does not exist, it logs and invokes
        /// _action at once, so step counting and the chain still move on.
        /// </summary>
        private void SingleAnalyze(bool _isID, int _index, Action _action)
        {
            
            if (_isID)
            {
                if (RefData.SfxTable.ContainsKey(_index))
                {
                    RefData.Sfx sfx = RefData.SfxTable.SfxsByKey(_index);
                
                    Debug.LogError(StringUtil.StringBuild("Test : ", _index));
                    StartCoroutine(AnalyzeSingleFx(sfx, _action));
                }
                else
                {
                    Debug.LogError(StringUtil.StringBuild("SFX表中不包含ID为 ", _index," 的特效！"));
                    _action?.Invoke();
                }
            }
            else
            {
                
                if (_index < RefData.SfxTable.Count)
                {
                    
                    RefData.Sfx sfx = RefData.SfxTable.Sfxs(_index);
                
                    Debug.LogError(StringUtil.StringBuild(_index + 1, "/", RefData.SfxTable.Count, " : ", sfx.Id));
                    StartCoroutine(AnalyzeSingleFx(sfx, _action));
                }
                else
                {
                    Debug.LogError(StringUtil.StringBuild("SFX表长度为 ", RefData.SfxTable.Count, " ， 小于下标 ", _index, " ！"));
                    _action?.Invoke();
                }
 
            }

        }
        
        /// <summary>
        /// 创建特效
        /// </summary>
        /// <param name="_sfx"></param>
        /// <returns></returns>
        GameObject GetSfx(RefData.Sfx _sfx)
        {
            // Looks up the bundle path registered for the main ID, appends .unity3d and loads the
            // object named from the main and sub IDs out of that already-loaded bundle. Returns
            // null when no path is registered or the bundle is not loaded, and callers treat null
            // as a failed load.
            int mainID = _sfx.SfxIndex.Value.MainId;
            
            if (sfxPathList.ContainsKey(mainID))
            {
                ALAssetBundleObj assetBundle = SLGGameResModule.instance.GetLoadedAssetBundle(sfxPathList[mainID] + ".unity3d");
                if (assetBundle != null)
                {
                    
                    return (GameObject)assetBundle.load(WCGGSfxIndex.getObjName(mainID, _sfx.SfxIndex.Value.SubId));
                }
                
            }

            return null;

        }

        /// <summary>
        /// Estimates a texture's size in KB. width × height / 8 / 1024 gives KB per bit of pixel
        /// depth; this is multiplied by the format's bits per pixel and then grown by the mip
        /// chain. Example: a 512×256 DXT1 texture gives 512*256/8/1024 = 16, times 4 = 64 KB for
        /// the top level. A null texture counts as 0.
        /// </summary>
        double GetTextureMemory(UnityEngine.Texture2D _texture)
        {
            if (null == _texture)
            {
                return 0;
            }

            double Bytes =
                _texture.width * _texture.height * 1.0d / 8.0d /
                1024.0d; // 返回byte, 转化为KB：/1024f; 转化为M：/1024.0f/1024.0f

            // Formats that are not listed, and the cases below that assign nothing, keep this
            // default of 1 bit per pixel.
            double bitsPerPixel = 1;
            switch (_texture.format)
            {
                case TextureFormat.ARGB32:
                    bitsPerPixel = 32;
                    break;
                case TextureFormat.ARGB4444:
                    bitsPerPixel = 16;
                    break;
                // ASTC values spread a 128-bit block over the pixels of the block, e.g. 128 /
                // (10*10) = 1.28 and 128 / (12*12) = 8/9.
                case TextureFormat.ASTC_RGB_10x10:
                case TextureFormat.ASTC_RGBA_10x10:
                    bitsPerPixel = 1.28d;
                    break;
                case TextureFormat.ASTC_RGB_12x12:
                case TextureFormat.ASTC_RGBA_12x12:
                    bitsPerPixel = 8.0d / 9.0d;
                    break;
                case TextureFormat.ASTC_RGB_4x4:
                case TextureFormat.ASTC_RGBA_4x4:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.ASTC_RGB_5x5:
                case TextureFormat.ASTC_RGBA_5x5:
                    bitsPerPixel = 5.12d;
                    break;
                case TextureFormat.ASTC_RGB_6x6:
                case TextureFormat.ASTC_RGBA_6x6:
                    bitsPerPixel = 16.0d / 4.5d;
                    break;
                case TextureFormat.ASTC_RGB_8x8:
                case TextureFormat.ASTC_RGBA_8x8:
                    bitsPerPixel = 2;
                    break;
                case TextureFormat.ATC_RGB4:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.ATC_RGBA8:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.Alpha8:
                    break;
                case TextureFormat.BC4:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.BC5:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.BC6H:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.BC7:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.BGRA32:
                    bitsPerPixel = 32;
                    break;
                case TextureFormat.DXT1:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.DXT5:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.EAC_R:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.EAC_RG:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.EAC_RG_SIGNED:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.EAC_R_SIGNED:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.ETC2_RGB:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.ETC2_RGBA1:
                    bitsPerPixel = 5;
                    break;
                case TextureFormat.ETC2_RGBA8:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.ETC_RGB4:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.ETC_RGB4_3DS:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.ETC_RGBA8_3DS:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.PVRTC_RGB2:
                    bitsPerPixel = 2;
                    break;
                case TextureFormat.PVRTC_RGB4:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.PVRTC_RGBA2:
                    bitsPerPixel = 2;
                    break;
                case TextureFormat.PVRTC_RGBA4:
                    bitsPerPixel = 4;
                    break;
                case TextureFormat.R16:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.R8:
                    bitsPerPixel = 8;
                    break;
                case TextureFormat.RFloat:
                    bitsPerPixel = 32;
                    break;
                case TextureFormat.RG16:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.RGB24:
                    bitsPerPixel = 24;
                    break;
                case TextureFormat.RGB565:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.RGB9e5Float:
                    bitsPerPixel = 14;
                    break;
                case TextureFormat.RGBA32:
                    bitsPerPixel = 32;
                    break;
                case TextureFormat.RGBA4444:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.RGBAFloat:
                    bitsPerPixel = 128;
                    break;
                case TextureFormat.RGBAHalf:
                    bitsPerPixel = 64;
                    break;
                case TextureFormat.RGFloat:
                    bitsPerPixel = 64;
                    break;
                case TextureFormat.RGHalf:
                    bitsPerPixel = 32;
                    break;
                case TextureFormat.RHalf:
                    bitsPerPixel = 16;
                    break;
                case TextureFormat.YUY2:
                    break;
            }

            // From here on, Bytes holds KB for the top mip level.
            Bytes = Bytes * bitsPerPixel;

            double temp = Bytes;
            // Starts at 1 because the top level is already counted, so a texture with mipmapCount
            // 1 adds nothing.
            for (int i = 1; i < _texture.mipmapCount; i++)
            {
                // Each extra mip level adds a quarter of the previous level. Example: 1024x1024
                // RGBA32 gives 1024*1024/8/1024*32 = 4096 KB; with 11 mip levels that is about
                // 5461 KB.
                temp = temp / (2 * 2);
                Bytes = Bytes + temp;
            }

            return Bytes;
        }
        
        /// <summary>
        /// Collects the Texture2D objects found loaded, plus each renderer's main texture, keyed by
        /// texture name along with the estimated KB. Textures with the same name collapse into one
        /// entry, and the renderer pass overwrites any entry the first pass wrote.
        /// </summary>
        Dictionary<string, TexInfo> GetTextureMemAndCount()
        {
            Dictionary<string, TexInfo> results = new Dictionary<string, TexInfo>();
            Texture2D[] texList = GameObject.FindObjectsOfType(typeof(Texture2D)) as Texture2D[];  
           
            foreach (var tex in texList)
            {
                TexInfo texInfo = new TexInfo();
                texInfo.name = tex.name;
                texInfo.width = tex.width;
                texInfo.height = tex.height;
                texInfo.Bytes = GetTextureMemory(tex);

                results[tex.name] = texInfo;
            }

            
            Renderer[] rendList = GameObject.FindObjectsOfType(typeof(Renderer)) as Renderer[];  
 
            for (var i = 0; i < rendList.Length; i++)
            {
                // Only the main texture of each renderer's material is read here; other texture
                // slots are not included.
                if (rendList[i].material.mainTexture is Texture2D)
                {
                    Texture2D tex = rendList[i].material.mainTexture as Texture2D;
                    
                    TexInfo texInfo = new TexInfo();
                    texInfo.name = tex.name;
                    texInfo.width = tex.width;
                    texInfo.height = tex.height;
                    texInfo.Bytes = GetTextureMemory(tex);
                    
                    results[tex.name] = texInfo;
                }
            }
            
            return results;

        }
        

        /// <summary>
        /// Measures one effect over many frames. Each exit path, including the early exits for an
        /// unknown bundle ID and a failed load, ends by invoking _action.
        /// </summary>
        IEnumerator AnalyzeSingleFx(RefData.Sfx _sfx, Action _action)
        {
            
            int mainID = _sfx.SfxIndex.Value.MainId;
            
            if (!sfxPathList.ContainsKey(mainID))
            {
                Debug.LogError(StringUtil.StringBuild("未初始化到ID为 ", mainID , " 的Assetbundle！"));
                _action?.Invoke();
                yield break;
            }
            
            // The report is stored before any measurement, so a failed load still leaves an entry,
            // with loadTime reset to 0.
            mTempReport = new EffectPerformaceReport();
            mReports.Add(mTempReport);
            
            
            mTempReport.id =  _sfx.Id;
            mTempReport.path = WCGGSfxIndex.getObjName(mainID, _sfx.SfxIndex.Value.SubId);
            
            // A garbage collection and an unload of unused assets run before timing, to clear
            // leftovers from the previous effect. The two end-of-frame waits let that settle
            // before the load is timed.
            System.GC.Collect();
            
            AsyncOperation unloadRes = Resources.UnloadUnusedAssets();

            yield return unloadRes;
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            float time1 = 0.0f;
            float time2 = 0.0f;
            
            // loadTime covers only the synchronous load from the bundle, in milliseconds.
            time1 = Time.realtimeSinceStartup;

            var fxGo = GetSfx(_sfx);
            
            
            time2 = Time.realtimeSinceStartup;
            mTempReport.loadTime = (time2 - time1) * 1000;

            
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            if (fxGo == null)
            {
                mTempReport.loadTime = 0.0f;
                Debug.LogError("未加载到特效！");
                _action?.Invoke();
                yield break;
            }

            // Counts particle systems on inactive children too, unlike the renderer query below,
            // which returns renderers on active objects only.
            mTempReport.totalPsCount = fxGo.GetComponentsInChildren<ParticleSystem>(true).Length;

            var rndMats = fxGo.GetComponentsInChildren<Renderer>();
            // Used as a set: each distinct shared material is added once, so materialCount is the
            // number of different materials, not the number of renderers.
            var sourceMats = new Dictionary<Material, bool>();
            int activeRndCount = 0;

            foreach (var rnd in rndMats)
            {
                bool mwt = false;
                if (rnd.sharedMaterial != null)
                {
                    if (!sourceMats.TryGetValue(rnd.sharedMaterial, out mwt))
                    {
                        sourceMats.Add(rnd.sharedMaterial, true);
                    }
                }

                // Disabled renderers still contribute their materials but are not counted as
                // active.
                if (rnd.enabled)
                {
                    activeRndCount++;
                }
            }

            mTempReport.activeRendererCount = activeRndCount;
            mTempReport.materialCount = sourceMats.Count;

            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            GameObject firstFx = null;
            time2 = Time.realtimeSinceStartup;
            // All copies sit at the origin. instTime is the average per copy in milliseconds, e.g.
            // 30 copies taking 0.06 s give 2 ms.
            for (var i = 0; i < mCopyCount; i++)
            {
                var fxCopy = Instantiate(fxGo);
                fxCopy.transform.position = Vector3.zero;
                mFxCopys.Add(fxCopy);
                if (i == 0) firstFx = fxCopy;
            }

            float time3 = Time.realtimeSinceStartup;
            mTempReport.instTime = (time3-time2) * 1000 / mCopyCount;
            // Particle counts are read from the first copy only, from its particle systems on
            // active objects.
            var pss = firstFx.GetComponentsInChildren<ParticleSystem>();
            float time = 0;
            int renderFameCount = 0;
            // Seed values that let the first sampled frame set both the minimum and the maximum.
            mTempReport.minRenderTime = float.MaxValue;
            mTempReport.maxRenderTime = Single.MinValue;
            List<float> renderTimes = new List<float>();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            
            // Samples one frame per iteration until the summed deltaTime reaches mTestDuration, so
            // the loop runs at least once and the frame count depends on the frame rate.
            // maxRenderOccurTime records how many seconds into the sampling the slowest frame
            // occurred.
            while (time < mTestDuration)
            {
                float deltaTime = Time.deltaTime;
                ++renderFameCount;
                
                
                mTempReport.minRenderTime = Mathf.Min(mTempReport.minRenderTime,deltaTime);

                if (deltaTime > mTempReport.maxRenderTime)
                {
                    mTempReport.maxRenderTime = deltaTime;
                    mTempReport.maxRenderOccurTime = time;
                }
                
                renderTimes.Add(deltaTime * 1000);
                
                time += deltaTime;

                int particleCount = 0;
                for (int i = 0; i < pss.Length; i++)
                {
                    particleCount += pss[i].particleCount;
                }

                if (mTempReport.maxParticleCount < particleCount)
                {
                    mTempReport.maxParticleCount = particleCount;
                }
                

                yield return new WaitForEndOfFrame();
            }
            
            
            // Converts seconds into a per-copy figure using the integer quotient 1000/mCopyCount.
            // With 30 copies that factor is 33, so a 0.02 s frame becomes 0.66.
            mTempReport.minRenderTime *= 1000/mCopyCount;
            mTempReport.maxRenderTime *= 1000/mCopyCount;

            // Sorting and then reversing puts the slowest frames, in milliseconds, first.
            renderTimes.Sort();
            
            renderTimes.Reverse();

            float topNFramesAllRenterTime = 0.0f;
            
            int topNFrame = Mathf.Min(mTopNFrame, renderTimes.Count);
            
            for ( int i = 0; i < topNFrame; i++)
            {
                topNFramesAllRenterTime += renderTimes[i];
            }

            // Average of the slowest topNFrame frames, divided by the copy count. Example: if the
            // 30 slowest frames sum to 600 ms, 600 / 30 / 30 gives about 0.67.
            mTempReport.topNFramesAvgRenderTime = topNFramesAllRenterTime / topNFrame / mCopyCount;
            
            
            yield return new WaitForEndOfFrame();
            
            // Texture totals are taken while the copies still exist, and only names absent from
            // mInitTexNames are charged to this effect.
            var allTex = GetTextureMemAndCount();

            foreach (var tex in allTex)
            {

                if (!mInitTexNames.ContainsKey(tex.Key))
                {
                    mTempReport.texNameList.Add(tex.Key, tex.Value);
                    mTempReport.texMemBytes += tex.Value.Bytes;
                    ++mTempReport.texMemCount;
                }
            }

            // DestroyImmediate removes the copies within this frame, before the final waits and
            // the completion callback.
            foreach (var fxCopy in mFxCopys)
            {
                DestroyImmediate(fxCopy);
            }
            
            mFxCopys.Clear();
            
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            Debug.LogError("End");

            _action?.Invoke();

        }

        /// <summary>
        /// Overwrites _path with UTF-8 text. It writes two header rows, Chinese then English, with
        /// the first report, then one comma-separated row per report in mReports order. texMemBytes
        /// is the KB sum from GetTextureMemory, printed with two decimals.
        /// </summary>
        void WriteFile(string _path)
        {
            StreamWriter writer = new StreamWriter(_path, false, Encoding.UTF8);
            
            for (var i = 0; i < mReports.Count; i++)
            {
                // Headers are written only before the first row. The export button calls WriteFile
                // only when mReports is non-empty.
                if (i == 0)
                {
                    writer.WriteLine(
                        "编号,对象名,加载时间,平均实例化时间,最小渲染时间,最长渲染时间,前N帧平均渲染时间,最长渲染发生在第几秒,激活的渲染器个数,全部的渲染器个数,材质个数,最多粒子个数,贴图内存,贴图个数");
                    
                    writer.WriteLine(
                        "ID,Name,LoadTime,InstTime,MinRenderTime,MaxRenderTime,TopNFramesAvgRenderTime, MaxRenderOccurTime,ActiveRendererCount,TotalPsCount,MaterialCount,MaxParticleCount,TexMemBytes,TexMemCount");
                }

                var data = mReports[i];

                writer.WriteLine(StringUtil.StringBuild(
                    data.id, ",",
                    data.path, ",",
                    data.loadTime, ",",
                    data.instTime, ",",
                    data.minRenderTime, ",",
                    data.maxRenderTime, ",",
                    data.topNFramesAvgRenderTime, ",",
                    data.maxRenderOccurTime, ",",
                    data.activeRendererCount, ",",
                    data.totalPsCount, ",",
                    data.materialCount, ",",
                    data.maxParticleCount, ",",
                    data.texMemBytes.ToString("f2"), ",",
                    data.texMemCount
                ));

               
            }

            writer.Close();
            writer.Dispose();

            Debug.LogError(StringUtil.StringBuild(_path, " 导出成功！"));
        }
        

    }

    /// <summary>
    /// Plain record of one effect's measurements. Times are in milliseconds, except
    /// maxRenderOccurTime, which is seconds into the sampling loop. The min, max and top-N render
    /// times are divided by the copy count.
    /// </summary>
    public class EffectPerformaceReport
    {
        public int id;

        public string path;

        public float loadTime;

        public float instTime;

        public float minRenderTime;

        public float maxRenderTime;

        public float topNFramesAvgRenderTime;

        public float maxRenderOccurTime;
        
        public int activeRendererCount;

        public int totalPsCount;

        public int materialCount;

        public int maxParticleCount;

        public double texMemBytes;

        public int texMemCount;
        
        /// <summary>
        /// Textures charged to this effect, keyed by name. Each report creates its own dictionary,
        /// so keys never clash across effects.
        /// </summary>
        public Dictionary<string, TexInfo> texNameList;

        public EffectPerformaceReport()
        {
            texNameList = new Dictionary<string, TexInfo>();
        }

        
    }

    /// <summary>
    /// Name, size and estimated KB of one texture, as filled in by GetTextureMemAndCount.
    /// </summary>
    public class TexInfo
    {
        public string name;
        public int width;
        public int height;
        public double Bytes;
    }
    
    /// <summary>
    /// Holds one shared EnumAttributeComparer instance in a static field.
    /// </summary>
    public static class EnumComparerUtil
    {
        public static EnumAttributeComparer enumAttribute = new EnumAttributeComparer();
    }
}
