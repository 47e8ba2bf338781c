// Stand-in for UnityEngine.SceneManagement: the scenes are engine assets and are not here. A scene is its name and, as a placeholder,
// the named empty objects the code finds in it: an open asset bundle's text entry named after the scene lists them, one a line by
// its path ("MainCityRoot/MainCityBG/MainCityInternal"); a scene without one has no objects. Loading a scene alone destroys the
// objects of the scenes before it, but those kept with DontDestroyOnLoad; an asynchronous load finishes on a later frame (or, with
// allowSceneActivation off, once it is turned on).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int m_handle;
        public string name { get { return SceneManager.NameOf(m_handle); } }
        public int buildIndex { get { return -1; } }
        public bool isLoaded { get { return SceneManager.IsLoaded(m_handle); } }
        public bool IsValid() { return m_handle != 0; }
        public GameObject[] GetRootGameObjects()
        {
            int handle = m_handle;
            return EngineHost.AllGameObjects().Where(g => g.transform.parent == null && SceneManager.SceneOf(g) == handle).ToArray();
        }
        public static bool operator ==(Scene a, Scene b) { return a.m_handle == b.m_handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_handle != b.m_handle; }
        public override bool Equals(object o) { return o is Scene s && s == this; }
        public override int GetHashCode() { return m_handle; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, string> s_loaded = new Dictionary<int, string>();
        static int s_next = 1, s_active;
        // The scene each root object was made in (objects made before any load belong to the first scene).
        static readonly Dictionary<GameObject, int> s_sceneOf = new Dictionary<GameObject, int>();

        static readonly List<SceneLoad> s_pending = new List<SceneLoad>();

        static SceneManager()
        {
            EngineHost.onReset += () => { s_loaded.Clear(); s_sceneOf.Clear(); s_pending.Clear(); s_active = 0; };
            EngineHost.onFrameStart += () => { foreach (SceneLoad op in s_pending.ToArray()) op.Check(); };
        }

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;

        internal static string NameOf(int handle) { return s_loaded.TryGetValue(handle, out string n) ? n : ""; }
        internal static bool IsLoaded(int handle) { return s_loaded.ContainsKey(handle); }
        internal static int SceneOf(GameObject go)
        {
            if (!s_sceneOf.TryGetValue(go, out int handle)) s_sceneOf[go] = handle = Active();
            return handle;
        }

        static int Active()
        {
            if (s_active == 0) { s_active = s_next++; s_loaded[s_active] = "Main"; }
            return s_active;
        }

        public static int sceneCount { get { Active(); return s_loaded.Count; } }
        public static Scene GetActiveScene() { return new Scene { m_handle = Active() }; }
        public static Scene GetSceneByName(string name)
        {
            Active();
            return new Scene { m_handle = s_loaded.FirstOrDefault(p => p.Value == name).Key };
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Load(sceneName, mode); }
        public static void LoadScene(int sceneBuildIndex) { Load("Scene" + sceneBuildIndex, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return new SceneLoad(() => Load(sceneName, mode)); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync("Scene" + sceneBuildIndex); }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            Scene s = GetSceneByName(sceneName);
            return new SceneLoad(() => Unload(s.m_handle));
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            foreach (GameObject root in EngineHost.AllGameObjects().Where(g => g.transform.parent == null)) SceneOf(root);
            if (mode == LoadSceneMode.Single)
                foreach (int handle in s_loaded.Keys.ToArray()) Unload(handle);
            int h = s_next++;
            s_loaded[h] = sceneName;
            if (mode == LoadSceneMode.Single || s_active == 0) s_active = h;
            BuildObjects(sceneName, h);
            sceneLoaded?.Invoke(new Scene { m_handle = h }, mode);
        }

        // The scene's placeholder objects, from the list an open bundle holds under the scene's name.
        static void BuildObjects(string sceneName, int handle)
        {
            AssetBundle bundle = AssetBundle.GetAllLoadedAssetBundles().FirstOrDefault(b => b.Contains(sceneName));
            TextAsset list = bundle != null ? bundle.LoadAsset<TextAsset>(sceneName) : null;
            if (list == null) return;
            var roots = new Dictionary<string, Transform>();
            foreach (string line in list.text.Split('\n'))
            {
                Transform parent = null;
                foreach (string name in line.Trim().Split('/', StringSplitOptions.RemoveEmptyEntries))
                {
                    Transform t = parent != null ? parent.Find(name) : roots.GetValueOrDefault(name);
                    if (t == null)
                    {
                        t = new GameObject(name).transform;
                        if (parent != null) t.SetParent(parent, false);
                        else s_sceneOf[(roots[name] = t).gameObject] = handle;
                    }
                    parent = t;
                }
            }
        }

        static void Unload(int handle)
        {
            if (!s_loaded.Remove(handle)) return;
            foreach (var pair in s_sceneOf.ToArray())
            {
                if (pair.Value != handle) continue;
                s_sceneOf.Remove(pair.Key);
                if (pair.Key && !pair.Key.m_dontDestroyOnLoad && pair.Key.transform.parent == null) Object.DestroyImmediate(pair.Key);
            }
            if (s_active == handle) s_active = s_loaded.Keys.FirstOrDefault();
            sceneUnloaded?.Invoke(new Scene { m_handle = handle });
        }

        // Loads on the first frame start after it is made and allowed to activate.
        sealed class SceneLoad : AsyncOperation
        {
            readonly Action m_load;
            readonly int m_frame = Time.frameCount;

            internal SceneLoad(Action load)
            {
                m_load = load;
                s_pending.Add(this);
            }

            internal void Check()
            {
                if (Time.frameCount <= m_frame || !allowSceneActivation) return;
                s_pending.Remove(this);
                m_load();
                Finish();
            }

            public override float progress { get { return isDone ? 1f : 0.9f; } }
        }
    }
}
