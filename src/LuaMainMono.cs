/*
 * Keeps the game's one Lua environment alive across scenes and drives its lifecycle. LuaInit
 * creates the environment if there is none, adds an SlgLuaLoader as its loader and starts that
 * loader. When the loader reports back, OnLuadLoaded runs main's Launch on success and fires the
 * one-shot callback in either case. Update ticks the environment no more than once per GCInterval.
 * On application quit or reload, LuaQuit raises OnLuaQuit, runs Teardown and disposes the
 * environment; LuaReload then initializes again.
 */
using SLGGame;
using SLGGame.Lua;
using System;

using UnityEngine;
using XLua;


[LuaCallCSharp(GenFlag.No)]
public class LuaMainMono : MonoBehaviour {


    static LuaMainMono _m_Instance = null;
    public static LuaMainMono Instance {
        get {
            return _m_Instance;
        }
    }
    public static bool IsValid() {
        return _m_Instance != null;
    }

    /// <summary>
    /// Static, so it outlives any one instance; LuaQuit disposes it and sets it to null, and every
    /// method here treats null as Lua not running.
    /// </summary>
    internal static LuaEnv _m_LuaEnv = null;
    internal SlgLuaLoader _m_luaLoader = null;


    /// <summary>
    /// Time.time of the last Tick: after a tick at 1.3, a frame at 2.4 ticks again (1.1 &gt; 1) but
    /// a frame at 2.2 does not.
    /// </summary>
    internal static float lastGCTime = 0;
    internal const float GCInterval = 1; //1 second 



    private System.Action _m_callBack;







    public event System.Action OnLuaQuit;

    public LuaEnv LuaEnv {
        get {
            return _m_LuaEnv;
        }
    }

    bool CheckInstance() {
        if (this == _m_Instance) return true;

        Debug.LogWarningFormat(this.GetType().Name + " Already Awaked !!! ");
        Destroy(this);
        return false;
    }




    void Awake() {
        _m_Instance = this;
        DontDestroyOnLoad(this);

    }

    /// <summary>
    /// An environment that still exists is reused, but each call adds another new loader to it.
    /// </summary>
    public void LuaInit(System.Action _callBack) {
        _m_callBack = _callBack;
        if (_m_LuaEnv == null)
            _m_LuaEnv = new LuaEnv();
        _m_luaLoader = new SlgLuaLoader();
        _m_LuaEnv.AddLoader(_m_luaLoader);
        _m_luaLoader.Init(OnLuadLoaded);

    }

    /// <summary>
    /// The callback runs on failure too, then is cleared so it fires only once.
    /// </summary>
    void OnLuadLoaded(bool _suc) {
        if (_suc) {
            LuaLauch();
        } else {
            Debug.LogError("Lua文件加载失败！!");
        }
        if (_m_callBack != null) {
            _m_callBack();
            _m_callBack = null;

        }

    }

    void LuaLauch() {

        if (_m_LuaEnv == null)
            return;


        _m_LuaEnv.DoString(@"require 'main'
              Launch()
            ");
    }

    void LuaQuit() {

        if (_m_LuaEnv == null)
            return;


        // Subscribers such as open windows run before Teardown, and the finally still disposes and
        // nulls the environment if either throws.
        try {
            if (OnLuaQuit != null) {
                OnLuaQuit();
            }
            _m_LuaEnv.DoString(@"require 'main'
                    Teardown()
                    ");
        } catch (System.Exception ex) {
            throw ex;

        } finally {
            _m_LuaEnv.Dispose();
            _m_LuaEnv = null;
        }
    }

    /// <summary>
    /// Passes a null callback, so nothing is notified when the reloaded scripts finish loading.
    /// </summary>
    public void LuaReload() {

        if (_m_LuaEnv == null)
            return;


        LuaQuit();

        LuaInit(null);


    }



    void Update() {
        LuaCleanUp();

    }


    void LuaCleanUp() {

        if (_m_LuaEnv == null) {
            return;
        } else {
            if (Time.time - lastGCTime > GCInterval) {
                _m_LuaEnv.Tick();
                lastGCTime = Time.time;
            }

        }
        
    }

    private void OnDestroy() {
        _m_Instance = null;
    }

    void OnApplicationQuit() {
        LuaQuit();
    }




    /// <summary>
    /// Returns null while the environment or loader is absent; the path goes by ref to match the
    /// loader's signature.
    /// </summary>
    public byte[] LoadLua(ref string _luaFile) {
        if (_m_LuaEnv == null) {
            return null;
        }
        if (_m_luaLoader == null) {
            return null;
        }
        return _m_luaLoader.Load_and_Verify(ref _luaFile);
    }










    public void LuaHelloWorld() {
        if (_m_LuaEnv == null) {
            return;
        }
        _m_LuaEnv.DoString("print('Hello World')");
    }


}
