// Stand-in for UnityEngine.Resources and AssetBundle: assets come from folders on this machine.
// Resources.Load(path) reads <Application.dataPath>/Resources/<path>.<ext>; an asset bundle is a folder (its files are its assets) or a
// single file (one asset), or a zip archive (its entries). A text or binary asset is read from its file and is null when there is none;
// a settings asset (a ScriptableObject) is filled from its file's JSON, and so is the component asked of a prefab whose file holds JSON
// (its links to other components of the prefab too, see Placeholder);
// a prefab or any other asset is otherwise a blank placeholder (see Placeholder), as the art is not here.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_loaded = new Dictionary<(string, Type), Object>();

        static Resources() { EngineHost.onReset += () => s_loaded.Clear(); }

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var key = (path.ToLowerInvariant(), systemTypeInstance);
            if (s_loaded.TryGetValue(key, out Object cached) && cached) return cached;
            Object asset = AssetFiles.Load(FindFile(path), path, systemTypeInstance);
            if (asset != null) s_loaded[key] = asset;
            return asset;
        }

        static string FindFile(string path)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string file = Path.GetFileName(full);
            return Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".meta"));
        }

        /// <summary>The assets of the folder, one a file; none when there is no such folder.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), systemTypeInstance)).Where(o => o != null).ToArray();
        }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }

        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>Forgets the assets loaded by path, so the next Load reads them again.</summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            s_loaded.Clear();
            var op = new AsyncOperation();
            EngineHost.FinishNextFrame(op);
            return op;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        readonly Object m_asset;
        internal ResourceRequest(Object asset) { m_asset = asset; EngineHost.FinishNextFrame(this); }
        public Object asset { get { return m_asset; } }
    }

    // Turns a file's bytes (or their absence) into the asset type a caller asks for.
    internal static class AssetFiles
    {
        internal static Object Load(string file, string name, Type type)
        {
            return Load(file != null && File.Exists(file) ? File.ReadAllBytes(file) : null, name, type);
        }

        /// <summary>A settings asset's file names its script as a Unity asset does ("m_Script": class name), so an untyped load gives that class.</summary>
        static Type ScriptOf(byte[] bytes)
        {
            if (bytes.Length == 0 || bytes[0] != (byte)'{') return null;
            try
            {
                using var doc = System.Text.Json.JsonDocument.Parse(bytes);
                if (!doc.RootElement.TryGetProperty("m_Script", out var script) || script.ValueKind != System.Text.Json.JsonValueKind.String) return null;
                return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(script.GetString())).FirstOrDefault(t => t != null && typeof(ScriptableObject).IsAssignableFrom(t));
            }
            catch (System.Text.Json.JsonException) { return null; }
        }

        internal static Object Load(byte[] bytes, string name, Type type)
        {
            string shortName = Path.GetFileNameWithoutExtension(name.Replace('\\', '/'));
            if (type == typeof(Object) && bytes != null)
            {
                string ext = Path.GetExtension(name).ToLowerInvariant();
                if (ext == ".png" || ext == ".jpg") type = typeof(Texture2D);
                else if (ScriptOf(bytes) is Type script) type = script;
                else if (ext == ".mat") type = typeof(Material);
                else if (ext != ".prefab" && ext != ".mat" && ext != ".asset" && shortName != "AssetBundleManifest") type = typeof(TextAsset);
            }
            if ((type == typeof(Object) || type == typeof(AssetBundleManifest)) && bytes != null && shortName == "AssetBundleManifest") return new AssetBundleManifest(bytes);
            if (type == typeof(TextAsset)) return bytes != null ? new TextAsset(shortName, bytes) : null;
            // A settings asset whose file is there: its serialized fields come from the file's JSON.
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract && bytes != null && bytes.Length > 0)
            {
                var so = ScriptableObject.CreateInstance(type);
                so.name = shortName;
                JsonUtility.FromJsonOverwrite(System.Text.Encoding.UTF8.GetString(bytes), so);
                Placeholder.FillPrefabLinks(so);
                return so;
            }
            // A prefab whose file is there: the component asked for carries the file's JSON (the data its editor set), its objects are blank
            // but for the values the JSON gives them.
            if (typeof(Component).IsAssignableFrom(type) && bytes != null && bytes.Length > 0 && bytes[0] == (byte)'{' && Placeholder.Make(name, type) is Component prefab)
            {
                Placeholder.Apply(System.Text.Encoding.UTF8.GetString(bytes), prefab);
                return prefab;
            }
            if ((type == typeof(Texture2D) || type == typeof(Texture)) && bytes != null)
            {
                var tex = new Texture2D(0, 0) { name = shortName };
                tex.LoadImage(bytes);
                return tex;
            }
            return Placeholder.Make(name, type);
        }
    }

    public class AssetBundle : Object
    {
        // Asset name (lower case, no folder or extension) -> where its bytes are.
        readonly Dictionary<string, Func<byte[]>> m_entries = new Dictionary<string, Func<byte[]>>();
        // Asset name -> its file's extension: an asset loaded by its bare name is of its file's type.
        readonly Dictionary<string, string> m_extensions = new Dictionary<string, string>();
        readonly Dictionary<(string, Type), Object> m_loaded = new Dictionary<(string, Type), Object>();
        readonly List<string> m_names = new List<string>();
        static readonly List<AssetBundle> s_open = new List<AssetBundle>();
        static AssetBundle() { EngineHost.onReset += () => s_open.Clear(); }

        static string Key(string assetName) { return Path.GetFileNameWithoutExtension(assetName.Replace('\\', '/')).ToLowerInvariant(); }

        /// <summary>Opens the bundle at path (a folder, zip archive or file); null when there is nothing there, as for a missing bundle.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            var bundle = new AssetBundle { name = Path.GetFileName(path.TrimEnd('/', '\\')) };
            if (Directory.Exists(path))
            {
                foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    bundle.Add(Path.GetRelativePath(path, f).Replace('\\', '/'), () => File.ReadAllBytes(f));
            }
            else if (File.Exists(path))
            {
                byte[] data = File.ReadAllBytes(path);
                if (!bundle.TryOpenZip(data)) bundle.Add(Path.GetFileName(path), () => data);
            }
            else
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            s_open.Add(bundle);
            return bundle;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(LoadFromFile(path)); }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            if (!bundle.TryOpenZip(binary)) bundle.Add("data", () => binary);
            s_open.Add(bundle);
            return bundle;
        }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }

        public static IEnumerable<AssetBundle> GetAllLoadedAssetBundles() { return s_open.ToArray(); }

        bool TryOpenZip(byte[] data)
        {
            if (data.Length < 4 || data[0] != (byte)'P' || data[1] != (byte)'K') return false;
            using (var zip = new ZipArchive(new MemoryStream(data)))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    byte[] bytes = ms.ToArray();
                    Add(e.FullName, () => bytes);
                }
            return true;
        }

        void Add(string relativePath, Func<byte[]> read)
        {
            m_names.Add(relativePath.ToLowerInvariant());
            m_entries[Key(relativePath)] = read;
            m_extensions[Key(relativePath)] = Path.GetExtension(relativePath);
        }

        public string[] GetAllAssetNames() { return m_names.ToArray(); }
        public bool Contains(string name) { return m_entries.ContainsKey(Key(name)); }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            var key = (Key(name), type);
            if (m_loaded.TryGetValue(key, out Object cached) && cached) return cached;
            Object asset = m_entries.TryGetValue(key.Item1, out Func<byte[]> read) ? AssetFiles.Load(read(), Path.HasExtension(name) ? name : name + m_extensions[key.Item1], type) : AssetFiles.Load((byte[])null, name, type);
            if (asset != null) m_loaded[key] = asset;
            return asset;
        }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(new[] { LoadAsset(name, type) }); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }

        public Object[] LoadAllAssets(Type type)
        {
            return m_names.Select(n => LoadAsset(n, type)).Where(o => o != null).ToArray();
        }
        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type) { return new AssetBundleRequest(LoadAllAssets(type)); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object { return LoadAllAssetsAsync(typeof(T)); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_loaded.Values) if (o) o.m_destroyed = true;
            m_loaded.Clear();
            s_open.Remove(this);
            m_destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_bundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_bundle = bundle; EngineHost.FinishNextFrame(this); }
        public AssetBundle assetBundle { get { return m_bundle; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object[] m_assets;
        internal AssetBundleRequest(Object[] assets) { m_assets = assets; EngineHost.FinishNextFrame(this); }
        public Object asset { get { return m_assets.Length > 0 ? m_assets[0] : null; } }
        public Object[] allAssets { get { return m_assets; } }
    }

    /// <summary>The bundles' list and their dependencies, from a text file: one line a bundle, "name: dependency dependency ...".</summary>
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> m_dependencies = new Dictionary<string, string[]>();

        internal AssetBundleManifest(byte[] data)
        {
            foreach (string line in System.Text.Encoding.UTF8.GetString(data).Split('\n'))
            {
                int colon = line.IndexOf(':');
                string bundle = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                if (bundle.Length == 0) continue;
                m_dependencies[bundle] = colon < 0 ? new string[0] : line.Substring(colon + 1).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public string[] GetAllAssetBundles() { return m_dependencies.Keys.ToArray(); }
        public string[] GetDirectDependencies(string assetBundleName) { return m_dependencies.TryGetValue(assetBundleName, out string[] d) ? d : new string[0]; }
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                string d = todo.Pop();
                if (all.Contains(d) || d == assetBundleName) continue;
                all.Add(d);
                foreach (string next in GetDirectDependencies(d)) todo.Push(next);
            }
            return all.ToArray();
        }
    }
}
