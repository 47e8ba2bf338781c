/*
 * A window controller whose behaviour comes from a Lua script run in its own table environment.
 * GetWnd returns the window registered under a name or builds one, which registers itself with
 * SlgUIType and subscribes to LuaMainMono's quit event. On showWnd, LuaInit loads the script once,
 * caches the hook functions it defines and calls its Awake. Each lifecycle override calls its base
 * and then the cached Lua hook if there is one. Discarding runs onDiscard and then LuaTeardown,
 * which releases the view, hooks and table so the next show loads the script again.
 */
using System;

using UnityEngine;


using XLua;
using SLGGame;
using DG.Tweening;
using SLGGame.Lua;

namespace SLGGame.Lua {
    [LuaCallCSharp(GenFlag.No)]
    public class LuaBasicWnd : SLGBasicUIWnd<LuaBasicWnd, LuaBasicUIMono> {
        /// <summary>
        /// Script function that gives the view's asset path; _monoAssetPath falls back to an empty
        /// string when the script defines none.
        /// </summary>
        System.Func<string> luaMonoAssetPath;

        System.Func<string> luaMonoObjName;

        /// <summary>
        /// Hooks read from the script table in LuaInit and nulled in LuaTeardown; each override
        /// calls its hook only while it is set.
        /// </summary>
        System.Action lua_onDiscard;
        System.Action lua_onHideWnd;
        System.Action lua_onReset;
        System.Action lua_onShowWnd;
        System.Action lua_onWndInitDone;
        System.Action lua_onAfterOpen;

        /// lua文件路径
        string _m_LuaFilePath;
        /// 是否已初始化
        bool _m_inited = false;
        /// lua环境
        LuaTable _m_scriptEnv;



        string _m_name;
        int _m_nameId;





        public LuaBasicWnd() : base(GarvaFen.EALUIWndLayer.NORMAL) {
        }

        /// <summary>
        /// 禁止new
        /// </summary>
        /// <param name="_name"></param>
        /// <param name="_luaWndFile"></param>
        /// <param name="_layer"></param>
        LuaBasicWnd(string _name, string _luaWndFile, GarvaFen.EALUIWndLayer _layer) : base(_layer) {
            _m_LuaFilePath = _luaWndFile;
            _m_name = _name;
            // Hash cached for UINameId. The quit subscription is made only if a LuaMainMono exists
            // when the window is built.
            _m_nameId = _m_name.GetHashCode();
            SlgUIType.AddWnd(_m_name, this);
            if (LuaMainMono.IsValid()) {
                LuaMainMono.Instance.OnLuaQuit += OnLuaQuit;
            }
        }
        /// <summary>
        /// Returns null when the name is registered to a controller that is not a LuaBasicWnd;
        /// otherwise returns the existing or a newly built window.
        /// </summary>
        public static LuaBasicWnd GetWnd(string _name, string _luaFile, GarvaFen.EALUIWndLayer _layer) {
            if (!SlgUIType.ContainWnd(_name)) {
                var wnd = new LuaBasicWnd(_name, _luaFile, _layer);
                return wnd;
            } else {
                IUIController c =SlgUIType.GetWnd(_name);
                var wnd = c as LuaBasicWnd;
                if (wnd == null) {
                    return null;
                } else {
                    return wnd;
                }
            }
        }


        public LuaTable LuaUIController {
            get {
                return _m_scriptEnv;
            }
        }
        /// <summary>
        /// Null until a view exists and it is a LuaBasicUIMono.
        /// </summary>
        public LuaTable LuaUIView {
            get {
                if (wnd == null) {
                    return null;
                }
                LuaBasicUIMono tmp = wnd as LuaBasicUIMono;
                if (tmp == null) {
                    return null;
                }
                return tmp.LuaUIView;
            }
        }

        void LuaInit() {
            try {
                if (_m_inited) {
                    return;
                }

                var luaEnv = LuaMainMono.Instance.LuaEnv;
                if (luaEnv == null) {
                    return;
                }
                // Metatable __index points at the global table, so the script reads globals
                // through it while its own top-level definitions such as Awake stay in this table
                // and don't clash between windows.
                _m_scriptEnv = luaEnv.NewTable();

                LuaTable meta = luaEnv.NewTable();
                meta.Set("__index", luaEnv.Global);
                _m_scriptEnv.SetMetaTable(meta);
                // The script table still holds the metatable, so disposing here only drops the C#
                // handle.
                meta.Dispose();

                _m_scriptEnv.Set("self", this);

                // The loader takes the path by ref; the bytes run under the chunk name LuaWnd with
                // _m_scriptEnv as their environment.
                var tmp = LuaMainMono.Instance.LoadLua(ref _m_LuaFilePath);
                luaEnv.DoString(tmp, "LuaWnd", _m_scriptEnv);

                // Hooks are read only after the script has run, because the script defines them;
                // Awake runs last, when self and every hook are already in place.
                Action awakeAction = _m_scriptEnv.Get<Action>("Awake");
                _m_scriptEnv.Get("monoAssetPath", out luaMonoAssetPath);
                _m_scriptEnv.Get("monoObjName", out luaMonoObjName);
                _m_scriptEnv.Get("onDiscard", out lua_onDiscard);
                _m_scriptEnv.Get("onHideWnd", out lua_onHideWnd);
                _m_scriptEnv.Get("onReset", out lua_onReset);
                _m_scriptEnv.Get("onShowWnd", out lua_onShowWnd);
                _m_scriptEnv.Get("onWndInitDone", out lua_onWndInitDone);
                _m_scriptEnv.Get("onAfterOpen", out lua_onAfterOpen);

                if (awakeAction != null) {
                    awakeAction();
                }
            } finally {
                // Set even when loading throws, so a failed load is not retried on each show until
                // LuaTeardown resets it.
                _m_inited = true;
            }
        }

        void LuaTeardown() {
            if (!_m_inited) {
                return;
            }
            try {
                // The view quits its Lua side first, while the delegates and table it may call
                // into still exist.
                LuaBasicUIMono tmp = wnd;
                if (tmp != null) {
                    tmp.LuaQuit();
                }

                luaMonoAssetPath = null;
                luaMonoObjName = null;
                lua_onDiscard = null;
                lua_onHideWnd = null;
                lua_onReset = null;
                lua_onShowWnd = null;
                lua_onWndInitDone = null;
                lua_onAfterOpen = null;


                if (_m_scriptEnv != null) {
                    _m_scriptEnv.Dispose();
                }
                _m_scriptEnv = null;
            } finally {
                _m_inited = false;
            }
        }

        /// <summary>
        /// Raised before Teardown and disposal, so the window discards its script while the
        /// environment still works.
        /// </summary>
        void OnLuaQuit() {
            discard();
        }


        /// <summary>
        /// The Lua onDiscard hook runs before teardown, while its table is still alive.
        /// </summary>
        protected override void _onDiscard() {
            base._onDiscard();
            if (lua_onDiscard != null) {
                lua_onDiscard();
            }
            LuaTeardown();
        }
        protected override void _onHideWnd() {
            base._onHideWnd();
            if (lua_onHideWnd != null) {
                lua_onHideWnd();
            }
        }
        protected override void _onReset() {
            base._onReset();
            if (lua_onReset != null) {
                lua_onReset();
            }
        }
        protected override void _onShowWnd() {
            base._onShowWnd();
            if (lua_onShowWnd != null) {
                lua_onShowWnd();
            }
        }
        protected override void _onWndInitDone() {
            base._onWndInitDone();
            if (lua_onWndInitDone != null) {
                lua_onWndInitDone();
            }
        }
        protected override void _onAfterOpen() {
            base._onAfterOpen();
            if (lua_onAfterOpen != null) {
                lua_onAfterOpen();
            }
        }


        /// <summary>
        /// Loads the script before the base show runs, so the hooks and the asset path and name
        /// getters already hold the script's functions.
        /// </summary>
        public override void showWnd(Action _delegate = null) {
            LuaInit();
            base.showWnd(_delegate);
        }

        protected override void _discard() {
            base._discard();
        }

        /// <summary>
        /// Empty string when the script defines no monoAssetPath.
        /// </summary>
        protected override string _monoAssetPath {
            get {
                if (luaMonoAssetPath != null) {
                    return luaMonoAssetPath();
                }
                return string.Empty;
            }
        }


        protected override string _monoObjName {
            get {
                if (luaMonoObjName != null) {
                    return luaMonoObjName();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes the quit subscription made in the constructor, if a LuaMainMono still exists.
        /// </summary>
        ~LuaBasicWnd() {
            if (LuaMainMono.IsValid()) {
                LuaMainMono.Instance.OnLuaQuit -= OnLuaQuit;
            }
        }





        public override string UIName {
            get {
                return _m_name;
            }
        }

        public override int UINameId {
            get {
                return _m_nameId;
            }
        }






        /// <summary>
        /// Looks up a function by name in this window's script table and attaches it as a click
        /// handler. Returns quietly when Lua is down, the object is null or the script has no such
        /// function.
        /// </summary>
        public void CombineBtnClick(GameObject _go, string _luaFunc) {
            if (LuaMainMono.Instance.LuaEnv == null) {
                return;
            }
            var luaEnv = LuaMainMono.Instance.LuaEnv;

            if (_go == null) {
                return;
            }
            Action<GameObject> tmp;
            _m_scriptEnv.Get(_luaFunc, out tmp);
            if (tmp == null) {
                return;
            }

            GarvaFen.ALUGUICommon.combineBtnClick(_go,tmp);

            Debug.LogFormat("CombineBtnClick :{0} {1}", _go.name, _luaFunc);
        }
        /// <summary>
        /// Mirror of CombineBtnClick that looks the function up by name again in order to detach
        /// it.
        /// </summary>
        public void RemoveBtnClick(GameObject _go, string _luaFunc) {
            if (LuaMainMono.Instance.LuaEnv == null) {
                return;
            }

            if (_go == null) {
                return;
            }

            Action<GameObject> tmp;
            _m_scriptEnv.Get(_luaFunc, out tmp);
            if (tmp == null) {
                return;
            }

            GarvaFen.ALUGUICommon.removeBtnClick(_go, tmp);
            Debug.LogFormat("removeBtnClick :{0} {1}", _go.name, _luaFunc);
        }













    }

}
