/*
 * Binds a UI window to a Lua script. In Awake, each instance gets its own table on the shared Lua
 * environment, holding self and the inspector injections; the script file runs in that table and
 * the script's Awake is called at once. Start, Update and OnDestroy are forwarded when the script
 * defines them. LuaQuit tears this down only once, and OnDestroy also runs it.
 */
using UnityEngine;
using XLua;
using SLGGame;
using GarvaFen;


namespace SLGGame.Lua
{
    [System.Serializable]
    public class Injection
    {
        public string name;
        public GameObject value;
    }

    [LuaCallCSharp]
    public class LuaBasicUIMono : _AALBasicUIWndMono
    {
        public string luaFilePath;
        public Injection[] injections;

        private System.Action luaStart;
        private System.Action luaUpdate;
        private System.Action luaOnDestroy;
        private LuaEnv luaEnv;
        private LuaTable scriptEnv;
        
        public LuaTable LuaUIView
        {
            get
            {
                return this.scriptEnv;
            }
        }



        void Awake()
        {
            luaEnv = LuaMainMono.Instance.LuaEnv;
            if (luaEnv == null)
            {
                // Without a shared environment no table is made, so LuaUIView stays null and Start
                // and Update do nothing.
                return;
            }

            scriptEnv = luaEnv.NewTable();


            LuaTable meta = luaEnv.NewTable();
            // Names the script does not define are looked up in the Lua globals, while the
            // script's own assignments stay in this table.
            meta.Set("__index", luaEnv.Global);
            scriptEnv.SetMetaTable(meta);
            // Disposing drops only the C# reference; the metatable stays set on scriptEnv in Lua.
            meta.Dispose();

            scriptEnv.Set("self", this);
            foreach (Injection injection in injections)
            {
                scriptEnv.Set(injection.name, injection.value);
            }
            LoadLua(luaFilePath);
            _m_LuaDisposed = false;
        }

        bool _m_LuaDisposed = false;

        void LoadLua(string _luaFilePath)
        {
            if(string.IsNullOrEmpty(_luaFilePath))
            {
                return;
            }
            // The path is passed by ref, so the error message below shows it as LoadLua left it.
            byte[] luaFile = LuaMainMono.Instance.LoadLua(ref _luaFilePath);
            if (luaFile != null)
            {
                luaEnv.DoString(luaFile, "LuaBehaviour", scriptEnv);
                System.Action luaAwake = scriptEnv.Get<System.Action>("Awake");
                scriptEnv.Get("Start", out luaStart);
                scriptEnv.Get("Update", out luaUpdate);
                scriptEnv.Get("OnDestroy", out luaOnDestroy);
                if (luaAwake != null)
                {
                    luaAwake();
                }
            }
            else
            {
                Debug.LogErrorFormat("加载Lua {0}失败", _luaFilePath);
            }
        }

        public void LuaQuit()
        {
            if (_m_LuaDisposed)
            {
                return  ;
            }

            if (luaOnDestroy != null)
            {
                luaOnDestroy();
            }

            // Clearing the delegates stops Update forwarding. The flag set below keeps the
            // script's OnDestroy from running a second time when OnDestroy follows an explicit
            // LuaQuit.
            luaOnDestroy = null;

            luaUpdate = null;
            luaStart = null;
            if (scriptEnv != null)
            {
                scriptEnv.Dispose();
                scriptEnv = null;
            }
            if (injections != null)
            {
                injections = null;
            }
            luaEnv = null;
            _m_LuaDisposed = true;
        }



        // Use this for initialization
        void Start()
        {
            if (luaStart != null)
            {
                luaStart();
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (luaUpdate != null)
            {
                luaUpdate();
            }
        }

        void OnDestroy()
        {
            LuaQuit();
        }

    }

}
