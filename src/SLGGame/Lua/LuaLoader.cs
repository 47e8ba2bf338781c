/*
 * Supplies Lua source bytes to xLua from one of two sources, picked by a global setting.
 * LuaLoaderInEditor reads files under Assets/luaScripts and is ready at once. LuaLoaderFromAB
 * loads one asset bundle asynchronously and serves scripts from it as TextAssets. SlgLuaLoader
 * wraps whichever loader was picked: Init starts it and registers a coroutine that waits for Done
 * and then reports success as an empty Error. It converts implicitly to an xLua CustomLoader, so
 * it can be handed to AddLoader.
 */
using System.Collections;
using System;


using UnityEngine;
using XLua;
using System.IO;

namespace SLGGame.Lua {
    public class LuaLoaderInEditor : ILuaLoader {
        string lua_basePath = Application.dataPath + "/luaScripts";

        public string error = string.Empty;
        public LuaLoaderInEditor() {
        }


        public byte[] Load(ref string filePath) {
            try {
                // Dots in the module name become folders, so 'ui.login' maps to
                // luaScripts/ui/login.lua.
                string rooPath = System.IO.Path.Combine(lua_basePath, filePath.Replace('.', '/'));
                string realPath = rooPath;
                realPath += ".lua";
                if (!File.Exists(realPath)) {
                    Debug.LogErrorFormat("{0} 不存在", realPath);
                    return null;
                }
                return File.ReadAllBytes(realPath);

            } catch (System.Exception) {
                // IO errors are swallowed and return null, the same as a missing file.
                return null;
            }
        }

        public void Init() {

        }


        public bool Done {
            get {
                return true;
            }
        }

        public string Error {
            get {
                return error;
            }
        }
    }

    public class LuaLoaderFromAB : ILuaLoader {
        bool luaABLoaded = false;
        bool loadDone = false;
        GarvaFen.ALAssetBundleObj luaAssetBundleObj;
        readonly string luaABPath = "internal/refdata/luascripts.unity3d";
        string error = string.Empty;
        public LuaLoaderFromAB() {
        }


        /// <summary>
        /// Done is set on failure too, so the waiting coroutine ends and reports failure through
        /// the non-empty error.
        /// </summary>
        private void LoadLuaAessetBundleCallback(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj) {
            luaABLoaded = _isSuc;
            if (!luaABLoaded) {
                error = "Lua AssetBundle未正确加载！请检查luaAB包路径是否正确";
                Debug.LogError(error);
            }
            luaAssetBundleObj = _assetObj;
            loadDone = true;
        }

        public byte[] Load(ref string filePath) {
            if (!luaABLoaded) {
                Debug.LogError("Lua AssetBundle未正确加载！");
                return null;
            }
            // Only the segment after the last dot names the asset, so 'ui.login' loads 'login' and
            // asset names in the bundle must be unique; a name with no dot is used unchanged.
            string path = filePath;
            if (path.Contains(".")) {
                int lastDotIndex = path.LastIndexOf('.');
                path = path.Substring(lastDotIndex + 1);
            }
            var textAsset = luaAssetBundleObj.load<TextAsset>(path);
            if (textAsset != null) {
                return textAsset.bytes;
            } else {
                Debug.LogErrorFormat("{0} 不存在", path);
                return null;
            }
        }

        public void Init() {
            SLGGameResModule.instance.loadAssetBundle(luaABPath, LoadLuaAessetBundleCallback, null);
        }


        public bool Done {
            get {
                return loadDone;
            }
        }

        public string Error {
            get {
                return error;
            }
        }
    }

    public class SlgLuaLoader : GarvaFen._IALCoroutineDealer {
        ILuaLoader _loader;

        System.Action<bool> _m_callback;

        public SlgLuaLoader() {

            // The global setting picks the bundle loader when true and the loose-file loader
            // otherwise.
            var aa = GarvaFen.ALSOGlobalSetting.Instance.isLuaLoadAB;
            if (aa) {
                _loader = new LuaLoaderFromAB();
            } else {
                _loader = new LuaLoaderInEditor();
            }
            
        }

        /// <summary>
        /// Polls once per frame until the loader is done, then calls back once with true when Error
        /// is null or empty.
        /// </summary>
        public IEnumerator dealCoroutine() {
            if (_loader == null) {
                yield break;
            }
            while (!_loader.Done) {
                yield return null;
            }
            if (_m_callback != null) {
                _m_callback(string.IsNullOrEmpty(_loader.Error));
                _m_callback = null;
            }
        }




        public void Init(System.Action<bool> _callback) {
            _m_callback = _callback;
            _loader.Init();
            GarvaFen.ALCoroutineDealerMgr.instance.addCoroutine(this);
        }

        public byte[] Load_and_Verify(ref string filePath) {
            return _loader.Load(ref filePath);
        }


        /// <summary>
        /// Lets an SlgLuaLoader be passed wherever xLua expects a CustomLoader, as LuaMainMono does
        /// with AddLoader.
        /// </summary>
        public static implicit operator LuaEnv.CustomLoader(SlgLuaLoader _slgLuaLoader) {
            return new LuaEnv.CustomLoader(_slgLuaLoader.Load_and_Verify);
        }
    }

}
