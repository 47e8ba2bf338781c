/*
 * Translates text keys through a read-only SQLite table, after first asking the platform table
 * SLGPlatLanguageSqlite. initDB stores a callback and starts the base loader. _onInit then deletes
 * any old language.db in persistent data, rewrites it from the loaded asset bytes (or from
 * Resources when bundles are off), opens it read-only and fires the callback. GetLanguage
 * lowercases the key and asks the platform table; if that did not set FindKey, it checks a
 * case-insensitive cache and then queries the table named after the current SettingMgr language,
 * caching found and missing keys alike. The getLanguage overloads add string formatting on top,
 * and clear closes the connection, deletes the file and drops the singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameFramework;
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;
using SQLite4Unity3d;

namespace SLGGame
{
    /// <summary>
    /// Lazily created singleton over a TextAsset that the base class loads through SLGGameResModule
    /// from _resPath; the asset's bytes are the SQLite database file itself.
    /// </summary>
    public class SLGLanguageSqlite : _ATALBasicSingleRefObj<TextAsset>, _IWCGLanguageSqliteInterface
    {
        /// <summary>
        /// Stays null until _onInit opens the file; while null, GetLanguage returns keys
        /// untranslated and uncached.
        /// </summary>
        SQLiteConnection _connection;

        readonly string dbPath;
        /// <summary>
        /// Completion callback set by initDB and run at the end of _onInit, whether or not the
        /// connection opened.
        /// </summary>
        System.Action InitCall;
        /// <summary>
        /// Keyed by the lowercased key and case-insensitive; misses are stored as entries with
        /// empty text, so a missing key costs one query until clearLanguageMap empties the cache.
        /// </summary>
        readonly Dictionary<string, WCGLanguageObj> languageMap;
        static SLGLanguageSqlite _g_instance = new SLGLanguageSqlite();
        /// <summary>
        /// After clear sets _g_instance to null, the next access builds a fresh object, which
        /// registers with TextTranslate again and needs initDB before it can translate.
        /// </summary>
        public static SLGLanguageSqlite instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new SLGLanguageSqlite();
                }

                return _g_instance;
            }
        }

        protected override string _objName
        {
            get { return "language"; }
        }
        protected override ALResourceCore _resCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override string _resPath
        {
            get { return @"internal/language/language"; }
        }

        SLGLanguageSqlite()
        {
            // The database is written at runtime, so it goes under the writable persistent data
            // path rather than next to the assets.
            dbPath = Application.persistentDataPath + @"/language.db";
            languageMap = new
                Dictionary<string, WCGLanguageObj>(StringComparer.OrdinalIgnoreCase);

            TextTranslate.instance.regTranslateObj(this);
        }

        /// <summary>
        /// Deleting first means the existence check below passes whenever the delete worked, so the
        /// file is rebuilt from the current asset on every init; if the delete failed, the old file
        /// is kept and opened instead.
        /// </summary>
        void _onInit()
        {
            DeleteDBFile();
            if (!File.Exists(dbPath))
            {
                // In bundle mode the bytes come from obj, which _onObjLoaded filled; otherwise
                // from a TextAsset under Resources.
                if (ALSOGlobalSetting.Instance.isRefLoadAB)
                {

                    if (null != obj)
                    {
                        try
                        {
                            File.WriteAllBytes(dbPath, obj.bytes);
                        }
                        catch (Exception ex)
                        {
                            Debug.LogErrorFormat("写入配置数据异常: err: {0}", ex.Message);
                            // One silent retry; if it also fails, there may be no file, and then
                            // no connection is opened below.
                            try
                            {
                                File.WriteAllBytes(dbPath, obj.bytes);
                            }
                            catch
                            {

                            }
                        }
                    }
                    else
                    {
                        Debug.LogError(@"Can not find sqlite DB: " + dbPath);
                    }
                }
                else
                {
                    TextAsset dbAsset = Resources.Load<TextAsset>(@"Refdata/__LanguageExport/language");
                    File.WriteAllBytes(dbPath, dbAsset.bytes);
                }
            }

            if (File.Exists(dbPath))
            {
                _connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly, false);
            }

            if (null == _connection)
            {
                Debug.LogError("连接语言表数据库出错！");
            }

            // Called even when the connection failed, so the caller cannot assume lookups will
            // translate.
            if (null != InitCall)
            {
                InitCall();
            }

        }

        /// <summary>
        /// Must run before lookups; until _onInit finishes, GetLanguage returns keys as given
        /// (lowercased).
        /// </summary>
        public void initDB(System.Action _completeCall)
        {
            InitCall = _completeCall;
            init(_onInit);
        }

        public void clear()
        {
            if (null != _connection)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            // Dropping the singleton after closing makes the next instance access start from
            // scratch rather than reuse a closed connection.
            _g_instance = null;
            DeleteDBFile();
        }

        /// <summary>
        /// Tries the delete once more if the first attempt throws; a second failure is only logged,
        /// leaving the old file in place.
        /// </summary>
        private void DeleteDBFile()
        {
            try
            {
                if (File.Exists(dbPath))
                {
                    File.Delete(dbPath);
                }
            }
            catch
            {
                if (File.Exists(dbPath))
                {
                    try
                    {
                        File.Delete(dbPath);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogErrorFormat("删除语言表数据库异常，用户无法使用最新的语言资源! {0}", ex.Message);
                    }
                }

            }
        }
        /// <summary>
        /// The cache does not include the language, so after the language setting changes this must
        /// be called, or entries from the previous language's table will still be returned.
        /// </summary>
        public void clearLanguageMap()
        {
            languageMap.Clear();
        }

        public string GetLanguage(string _key)
        {
            // Reset at the start of every call; SLGPlatLanguageSqlite.GetLanguage sets it to true
            // only on a hit, so after the call below it describes this lookup alone.
            FindKey = false;
            if (String.IsNullOrEmpty(_key))
            {
                Debug.LogError("Error!!获取不到KEY为NULL的语言表数据");
                // Null or empty keys are returned unchanged without touching the platform table or
                // the cache.
                return _key;
            }
            _key = _key.ToLower();
            WCGLanguageObj _obj = null;


            // Example: "Btn_OK" becomes "btn_ok"; if the platform table has no text for it,
            // FindKey stays false and _platlangStr comes back as "btn_ok".
            string _platlangStr = SLGPlatLanguageSqlite.instance.GetLanguage(_key);
            if (FindKey)
            {
                // A platform hit wins outright; the check only logs when its text is identical to
                // the id.
                if(_platlangStr.Equals(_key)) 
                {
                    Debug.LogError("平台语言表翻译和Id一致，均为："+_key);
                }

                return _platlangStr;
            }

            ////1.先找缓存
            if (!languageMap.TryGetValue(_key, out _obj))
            {
                ////1.2 否则数据库里面找
                if (null == _connection)
                {
                    // No connection yet: the lowercased key is returned without caching, so later
                    // calls try again once the database is open.
                    return _key;
                }

                _obj = new WCGLanguageObj();
                _obj.Id = _key;

                try
                {
                    // Temporary zstring values built inside this block are scoped to it.
                    using (zstring.Block())
                    {
                        // The table name is spliced in from the language setting, while the Id is
                        // bound as a query parameter.
                        string _ss = "select * from \"{0}\" where Id = ?";

                        //根据语言来查数据库表
                        zstring _strSql = zstring.Format(_ss, Singleton<SettingMgr>.instance.Language.ToString());
                        // The query uses the trimmed key, but the cache entry below is stored
                        // under the untrimmed one.
                        List<WCGLanguageObj> lis = _connection.Query<WCGLanguageObj>(_strSql, _key.Trim());
                        if (null != lis && lis.Count > 0)
                        {
                            // If several rows share the Id, only the first is used.
                            _obj = lis[0];
                        }
                        else
                        {
                            // Stored with empty text so the miss is cached and logged below on
                            // each call.
                            _obj = new WCGLanguageObj(_key, string.Empty);
                        }
                        languageMap.Add(_key, _obj);
                    }
                }
                catch (Exception ex)
                {
                    // A failing query, such as one against a table that does not exist for the
                    // current language, is cached as a miss, so the query is not run again for
                    // that key.
                    Debug.LogError(StringUtil.StringBuild(ex.Message, ", Table : ", Singleton<SettingMgr>.instance.Language.ToString()));
                    _obj = new WCGLanguageObj(_key, string.Empty);
                    languageMap.Add(_key, _obj);
                }
            }

            // Literal backslash-n pairs in the stored text become real newlines; for example,
            // "A\\nB" in the table is returned as A, newline, B. An empty translation returns the
            // lowercased key.
            string tmpLang = string.IsNullOrEmpty(_obj.Langugae) ? _key : _obj.Langugae.Replace("\\n", "\n");
            // Logs missing keys, and text identical to what the platform call returned (the
            // lowercased key when the platform table missed).
            if (string.IsNullOrEmpty(_obj.Langugae))
            {
                Debug.LogError(string.Format("翻译表找不到KEY: {0}", _key));
            }else if (_platlangStr.Equals(tmpLang))
            {
                Debug.LogError("语言表翻译和Id一致，均为："+_key);
            }

            return tmpLang;
        }

        /// <summary>
        /// Returns exactly what GetLanguage returned in both branches.
        /// </summary>
        public string getLanguage(string _langKey)
        {
            string _lang = GetLanguage(_langKey);
            if (_lang == _langKey)
            {
                return _lang;
            }

            return _lang;
        }

        #region Format
        /// <summary>
        /// Array form that forwards to the params overload below.
        /// </summary>
        public string GetLanguage(string _key, object[] _args)
        {
            return getLanguage(_key, _args);
        }

        public string getLanguage(string _langKey, params object[] _args)
        {
            using (zstring.Block())
            {
                zstring _s = (zstring)GetLanguage(_langKey);
                // An untranslated result equals the key exactly only when the key was already
                // lowercase; then formatting is skipped and the arguments are ignored.
                if (_s == (zstring)_langKey)
                {
                    return _s;
                }

                try
                {
                    // Too few arguments or a bad placeholder makes string.Format throw; the error
                    // is logged and the unformatted translation is returned.
                    _s = (zstring)string.Format(_s, _args);
                }
                catch (Exception)
                {
                    Debug.LogError("字符串格式化错误, 参数数量: " + _args.Length + " \t格式化字符串:  " + _langKey);
                    return _s;
                }

                // Intern produces a string that outlives the zstring block.
                return _s.Intern();
            }
        }

        public string getLanguage(string _langKey, object _arg1)
        {
            using (zstring.Block())
            {
                zstring _s = (zstring)GetLanguage(_langKey);
                if (_s == (zstring)_langKey)
                {
                    return _s;
                }

                try
                {
                    // A null argument throws on ToString, which lands in the catch and returns the
                    // unformatted text.
                    _s = zstring.Format(_s, _arg1.ToString());
                }
                catch (Exception)
                {
                    Debug.LogError("字符串格式化错误, 参数数量: 1 \t格式化字符串:  " + _langKey);
                    return _s;
                }
                //将常用参数弄成intern.收集不再用到的再去除
                return _s.Intern();
            }
        }

        public string getLanguage(string _langKey, object _arg1, object _arg2)
        {
            using (zstring.Block())
            {
                zstring _s = (zstring)GetLanguage(_langKey);
                if (_s == (zstring)_langKey)
                {
                    return _s;
                }

                try
                {
                    _s = zstring.Format(_s, _arg1.ToString(), _arg2.ToString());
                }
                catch (Exception)
                {
                    Debug.LogError("字符串格式化错误, 参数数量: 2 \t格式化字符串:  " + _langKey);
                    return _s;
                }

                return _s.Intern();
            }
        }

        public string getLanguage(string _langKey, object _arg1, object _arg2, object _arg3)
        {
            using (zstring.Block())
            {
                zstring _s = (zstring)GetLanguage(_langKey);
                if (_s == (zstring)_langKey)
                {
                    return _s;
                }

                try
                {
                    _s = zstring.Format(_s, _arg1.ToString(), _arg2.ToString(), _arg3.ToString());
                }
                catch (Exception)
                {
                    Debug.LogError("字符串格式化错误, 参数数量: 3 \t格式化字符串:  " + _langKey);
                    return _s;
                }

                return _s.Intern();
            }
        }

        #endregion


        /// <summary>
        /// Reads the whole table mapped to WCGLanguageObj into a new list; needs initDB to have
        /// opened the connection.
        /// </summary>
        public List<WCGLanguageObj> GetAllLanguage()
        {
            return new List<WCGLanguageObj>(_connection.Table<WCGLanguageObj>());
        }

        /// <summary>
        /// Goes through the current singleton rather than this object, so a handler held by an old
        /// instance uses the live instance.
        /// </summary>
        private string _onTranslateUGUIText(string _txt)
        {
            return instance.GetLanguage(_txt);
        }

        /// <summary>
        /// Base-class hook for when the bundle finishes loading: reports failure if the bundle or
        /// the named TextAsset is missing, otherwise stores the asset in _m_tObj and signals
        /// success.
        /// </summary>
        protected override void _onObjLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc || null == _assetObj)
            {
                Debug.LogError(@"Load " + typeof(TextAsset) + @" Error!");
                _onFail();
                return;
            }

            _m_tObj = _assetObj.load(_objName) as TextAsset;
            if (null == _m_tObj)
            {
                Debug.LogError(@"Load " + typeof(TextAsset) + @" Error!");
                _onFail();
                return;
            }

            _onSuc();

            if (null != _assetObj)
            {
                // The bundle is discarded only after _onSuc, and only on success; the TextAsset
                // itself stays held in _m_tObj.
                _assetObj.discard();
            }
        }

        /// <summary>
        /// Public so the platform table can set it; read by GetLanguage right after the platform
        /// lookup.
        /// </summary>
        public bool FindKey = false;
    }
}
